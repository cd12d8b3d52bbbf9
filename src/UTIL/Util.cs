using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Diagnostics;

namespace TVAMS.UTIL
{
    /// <summary>
    /// Shared helpers for letters, images, money, files and help.
    /// </summary>
    public class Util
    {
        /// <summary>
        /// Trả lại giá trị Ký tự cho một số
        /// Ví dụ: 1 => A
        /// 2 => B
        /// Tham khảo ngầm tiêu chuẩn mã hóa ASCII,
        /// Trên thực tế ta nên dùng Dictionary<int, char> để lưu kết quả
        /// </summary>
        /// <param name="number">Số</param>
        /// <returns>Chữ</returns>
        public static string ConvertNumberToAlphabet(int number)
        {
            // 1 gives "A" and 26 gives "Z". There is no range check, so 27 gives "[" and 0 gives
            // "@".
            return ((char)('A' + number - 1)).ToString();
        }

        /// <summary>
        /// Thay đổi kích thước hình ảnh theo kích thước cần tạo
        /// </summary>
        /// <param name="imgToResize">Hình ảnh cần thay đổi kích thươc</param>
        /// <param name="size">Kích thuớc muỗn tạo</param>
        /// <returns>Hình ảnh mới</returns>
        public static Image ResizeImage(Image imgToResize, Size size)
        {
            // The image is stretched to exactly this size, so the aspect ratio is not kept.
            int destWidth = size.Width;
            int destHeight = size.Height;

            Bitmap b = new Bitmap(destWidth, destHeight);
            Graphics g = Graphics.FromImage(b);
            g.InterpolationMode = InterpolationMode.HighQualityBicubic;

            g.DrawImage(imgToResize, 0, 0, destWidth, destHeight);
            g.Dispose();

            // The caller owns the new bitmap. The source image is not disposed.
            return b;
        }

        public static Image ResizeImage(string filePath, Size size)
        {
            using (Bitmap img = new Bitmap(filePath))
                return ResizeImage(img, size);
        }

        public static string ToMoneyFormat(int money)
        {
            // Uses dots as thousand separators: 1234567 becomes "1.234.567". The "0,0" pattern
            // pads to at least two digits, so 5 becomes "05". This assumes the current culture
            // groups with commas.
            return String.Format("{0:0,0}", money).Replace(',', '.');
        }

        public static byte[] ReadFile(string sPath)
        {
            //Khởi tạo biến buff  
            byte[] data = null;

            //Khởi tạo đối tượng FileInfo  
            FileInfo fInfo = new FileInfo(sPath);

            //Gán độ dài của tập tin vào biến numBytes  
            long numBytes = fInfo.Length;

            //Khởi tạo đối tượng FileStream  
            using (FileStream fStream = new FileStream(sPath, FileMode.Open, FileAccess.Read))
            {
                //Khởi tạo đối tượng BinaryReader  
                BinaryReader br = new BinaryReader(fStream);

                //Đọc toàn bộ thông tin tập tinh đưa vào biến data theo kiểu Byte  
                data = br.ReadBytes((int)numBytes);
            }
            return data;
        }

        public static Image FromBinaryToImage(byte[] data)
        {
            // The stream stays open for the image, which reads it for as long as it lives.
            MemoryStream memStream = new MemoryStream(data, 0, data.Length);
            memStream.Write(data, 0, data.Length);
            memStream.Position = 0;
            return Image.FromStream(memStream, true);
        }

        public static void Swap(ref object obj1, ref object obj2)
        {
            object buff = obj1;
            obj1 = obj2;
            obj2 = buff;
        }

        public static string DiffUpdate(DataTranslationServices.DataTranslationObjects.ObjectDTO obj1, 
            DataTranslationServices.DataTranslationObjects.ObjectDTO obj2)
        {
            System.Reflection.PropertyInfo[] infos = obj1.GetType().GetProperties();
            string s1 = "";
            string s2 = "";
            // Only the values that changed are listed, each side in property order.
            foreach (System.Reflection.PropertyInfo i in infos)
            {
                object value1 = i.GetValue(obj1, null);
                object value2 = i.GetValue(obj2, null);
                if (Equals(value1, value2)) continue;
                s1 += value1 + " ";
                s2 += value2 + " ";
            }

            return (s1.Trim() + " -> " + s2.Trim());
        }

        public static string CallHelpProvider(string helpFile, string obj)
        {
            // The helpFile argument is replaced, so the file opened is always Help.chm under
            // HelpFiles.
            helpFile = string.Format("{0}\\{1}.chm", Global.Global.HelpFiles, "Help");
            if (File.Exists(helpFile))
            {
                // The topic suffix is added only when the file exists, so the returned path shows
                // whether a topic was opened.
                helpFile += string.Format("::/Help.mht#{0}", obj);
                Process.Start("hh.exe", helpFile);
            }
            return helpFile;
        }

        public static string StandardString(string str)
        {
            // Throws on null.
            return str.ToUpper();
        }

        internal static string AddDistToA(string pos, int dist)
        {
            string buff = pos;
            for (int i = pos.Length - 1, k = 0; i >= 0 && k >= 0; i--)
            {
                k = 90 - pos[i] + dist;
                buff.Insert(0, (buff[i] + k).ToString());
            }

            return "";
        }
    }
}
