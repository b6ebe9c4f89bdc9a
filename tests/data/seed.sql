-- Sample data for tries and tests. Every member's password is "secret".
UPDATE Config SET Ishyck = 1, Settings = '0|0|0|0|0|0|0|0|0|0|30' WHERE ConfigID = 1;
INSERT INTO MemberGroup (GroupName, Discount) VALUES ('Silver', '80');
INSERT INTO Member (Name, Password, GroupId) VALUES ('alice', '2bb80d537b1da3e38bd30361aa855686bde0eacd7162fef6a25fe97bf527a25b', 1);
INSERT INTO Member (Name, Password, GroupId) VALUES ('bob', '2bb80d537b1da3e38bd30361aa855686bde0eacd7162fef6a25fe97bf527a25b', 1);
INSERT INTO Member (Name, Password, GroupId) VALUES ('admin', '2bb80d537b1da3e38bd30361aa855686bde0eacd7162fef6a25fe97bf527a25b', 1);
INSERT INTO Currency (Name, Sign, IsDefault) VALUES ('Yuan', 'CNY', 1);
INSERT INTO Product (Name, MemberPrice) VALUES ('Green tea', 125.00);
INSERT INTO Admin (MemberID, Power, Flag) VALUES (3, 'all', 1);
INSERT INTO supply (CompanyName) VALUES ('Tea farm');
