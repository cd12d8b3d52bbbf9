-- Reference rows that a first start needs: the channel of the TNS check, the user of the UserName
-- setting, the ad types and one Resource per catalogue (the audit trail names them).
INSERT INTO Chanel (ID, Code, Name) VALUES (gen_random_uuid(), 'TT19', 'TeltaTor 19 - Vie DRAMAS');
INSERT INTO "Group" (ID, Code, Name) VALUES (gen_random_uuid(), 'ADMIN', 'Quản trị');
INSERT INTO AppUser (ID, UserName, FullName, GroupID) SELECT gen_random_uuid(), 'admin', 'Quản trị hệ thống', ID FROM "Group" WHERE Code = 'ADMIN';
INSERT INTO AdType (AdTypeID, Name, IsPopup) VALUES (1, 'QUANG CAO', false), (2, 'Popup-QUANG CAO', true), (3, 'GẠT-QUẢNG CÁO', false);
INSERT INTO Resource (ID, Code, Name) SELECT gen_random_uuid(), c, c FROM unnest(ARRAY['Price', 'PriceDetail', 'BlockGroup', 'ProductCategory',
    'CustomerGroup', 'Group', 'ContractSection', 'PriorityPolicyDetail', 'Customer', 'Block', 'Tape', 'BookScheduler']) AS c;
