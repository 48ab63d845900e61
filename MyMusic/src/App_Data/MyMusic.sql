-- MyMusic database schema, with a few sample rows.
CREATE TABLE [SingerType] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [SingerTypeID] int NULL,
    [SingerTypeName] nvarchar(50) NULL,
    [SortNum] int NULL
);
CREATE TABLE [Singer] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [SingerID] int NULL,
    [SingerName] nvarchar(50) NULL,
    [SingerEnName] nvarchar(50) NULL,
    [SingerPhoto] nvarchar(200) NULL,
    [DefaultCode] nvarchar(10) NULL,
    [SingerTypeID] int NULL,
    [ShowNum] int NULL,
    [Buck] int NULL,
    [Hold] int NULL,
    [Remark] ntext NULL,
    [CreateDate] datetime NULL
);
CREATE TABLE [Special] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [SpecialID] int NULL,
    [SpecialName] nvarchar(100) NULL,
    [SpecialPhoto] nvarchar(200) NULL,
    [SpecialStyle] nvarchar(50) NULL,
    [SingerID] int NULL,
    [SingerTypeID] int NULL,
    [IssuingDate] datetime NULL,
    [Issue] nvarchar(100) NULL,
    [ShowNum] int NULL,
    [Remark] ntext NULL,
    [Language] int NULL,
    [CreateDate] datetime NULL
);
CREATE TABLE [Music] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [MusicID] int NULL,
    [MusicName] nvarchar(100) NULL,
    [PinYinName] nvarchar(100) NULL,
    [DefaultCode] nvarchar(10) NULL,
    [HostID] int NULL,
    [CodeType] nvarchar(20) NULL,
    [FileName] nvarchar(200) NULL,
    [SingerID] int NULL,
    [SpecialID] int NULL,
    [Language] int NULL,
    [ShowNum] int NULL,
    [PlayUrl] nvarchar(200) NULL,
    [LrcContent] ntext NULL,
    [TextContent] ntext NULL,
    [IsLocal] bit NULL,
    [CreateDate] datetime NULL
);
CREATE TABLE [BangList] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [BangListID] int NULL,
    [BangListName] nvarchar(50) NULL,
    [InTop] bit NULL,
    [CreateDate] datetime NULL
);

INSERT INTO [SingerType] (SingerTypeID, SingerTypeName, SortNum) VALUES (1, '华语男歌手', 2);
INSERT INTO [SingerType] (SingerTypeID, SingerTypeName, SortNum) VALUES (2, '华语女歌手', 1);
INSERT INTO [SingerType] (SingerTypeID, SingerTypeName, SortNum) VALUES (3, '乐队组合', NULL);
INSERT INTO [SingerType] (SingerTypeID, SingerTypeName, SortNum) VALUES (4, '欧美歌手', 3);
INSERT INTO [Singer] (SingerID, SingerName, SingerEnName, SingerPhoto, DefaultCode, SingerTypeID, ShowNum, Buck, Hold, Remark, CreateDate)
    VALUES (1, '张学友', 'Jacky Cheung', '/UploadImg/Singer/1.jpg', 'Z', 1, 0, 0, 0, '歌神', '2024-01-01 10:00:00');
INSERT INTO [Singer] (SingerID, SingerName, SingerEnName, SingerPhoto, DefaultCode, SingerTypeID, ShowNum, Buck, Hold, Remark, CreateDate)
    VALUES (2, '周杰伦', 'Jay Chou', '/UploadImg/Singer/2.jpg', 'Z', 1, 0, 0, 0, '华语流行歌手', '2024-01-01 10:00:00');
INSERT INTO [Singer] (SingerID, SingerName, SingerEnName, SingerPhoto, DefaultCode, SingerTypeID, ShowNum, Buck, Hold, Remark, CreateDate)
    VALUES (3, '刘德华', 'Andy Lau', '/UploadImg/Singer/3.jpg', 'L', 1, 0, 0, 0, '天王', '2024-01-01 10:00:00');
INSERT INTO [Singer] (SingerID, SingerName, SingerEnName, SingerPhoto, DefaultCode, SingerTypeID, ShowNum, Buck, Hold, Remark, CreateDate)
    VALUES (4, '王菲', 'Faye Wong', '/UploadImg/Singer/4.jpg', 'W', 2, 0, 0, 0, '天后', '2024-01-01 10:00:00');
INSERT INTO [Music] (MusicID, MusicName, PinYinName, DefaultCode, HostID, CodeType, FileName, SingerID, SpecialID, Language, ShowNum, PlayUrl, LrcContent, TextContent, IsLocal, CreateDate)
    VALUES (1, '吻别', 'wb', 'W', 1, 'mp3', '1.mp3', 1, 0, 1, 0, '/Music/1.mp3', '前尘往事成云烟', '', 1, '2024-01-02 10:00:00');
INSERT INTO [Music] (MusicID, MusicName, PinYinName, DefaultCode, HostID, CodeType, FileName, SingerID, SpecialID, Language, ShowNum, PlayUrl, LrcContent, TextContent, IsLocal, CreateDate)
    VALUES (2, '晴天', 'qt', 'Q', 1, 'mp3', '2.mp3', 2, 0, 1, 0, '/Music/2.mp3', '故事的小黄花', '', 1, '2024-01-02 10:00:00');
INSERT INTO [Music] (MusicID, MusicName, PinYinName, DefaultCode, HostID, CodeType, FileName, SingerID, SpecialID, Language, ShowNum, PlayUrl, LrcContent, TextContent, IsLocal, CreateDate)
    VALUES (3, '红豆', 'hd', 'H', 1, 'mp3', '3.mp3', 4, 0, 1, 0, '/Music/3.mp3', '还没好好的感受', '', 1, '2024-01-02 10:00:00');
INSERT INTO [BangList] (BangListID, BangListName, InTop, CreateDate) VALUES (1, '新歌榜', 1, '2024-01-03 10:00:00');
