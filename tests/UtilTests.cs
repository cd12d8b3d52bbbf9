/*
 * Checks the Util helpers on small inputs: letter and money formatting, upper-casing, resizing an
 * image, reading a file's bytes back into an image, swapping two objects and building the help
 * path.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using TVAMS.UTIL;
using Xunit;

namespace TVAMS.Tests
{
    public class UtilTests
    {
        [Fact]
        public void HelpersWorkAsTheirCommentsSay()
        {
            Assert.Equal("A", Util.ConvertNumberToAlphabet(1));
            Assert.Equal("Z", Util.ConvertNumberToAlphabet(26));
            // 27 gives the character after Z, so the numbers map from A onward with no wrap.
            Assert.Equal("[", Util.ConvertNumberToAlphabet(27));
            Assert.Equal("1.234.567", Util.ToMoneyFormat(1234567));
            // A single digit gets a leading zero.
            Assert.Equal("05", Util.ToMoneyFormat(5));
            Assert.Equal("ÂB", Util.StandardString("âb"));

            Image resized = Util.ResizeImage(new Bitmap(40, 20), new Size(10, 30));
            // The target size is used exactly, even though it changes the aspect ratio.
            Assert.Equal(new Size(10, 30), resized.Size);

            string file = Path.GetTempFileName();
            new Bitmap(7, 5).Save(file, ImageFormat.Png);
            byte[] data = Util.ReadFile(file);
            Assert.Equal(File.ReadAllBytes(file), data);
            Assert.Equal(new Size(7, 5), Util.FromBinaryToImage(data).Size);

            object one = 1, two = 2;
            Util.Swap(ref one, ref two);
            Assert.Equal(new object[] { 2, 1 }, new[] { one, two });

            // For these arguments, the file name and topic are not part of the returned path.
            Assert.Equal(Global.Global.HelpFiles + "\\Help.chm", Util.CallHelpProvider("other.chm", "topic"));
        }
    }
}
