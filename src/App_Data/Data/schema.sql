-- 网站数据库（Access 表结构，由 SQLite 承载，见 stubs/OleDb）
-- 是/否字段声明为 BIT（读回 True/False），日期字段声明为 DATETIME（读回日期）。
CREATE TABLE AboutUs (id INTEGER PRIMARY KEY AUTOINCREMENT, Title TEXT, Content TEXT, EnTitle TEXT, EnContent TEXT, orderid INTEGER DEFAULT 0, classid INTEGER);
CREATE TABLE Admin (id INTEGER PRIMARY KEY AUTOINCREMENT, UserName TEXT, Password TEXT, Power TEXT);
CREATE TABLE HrAccept (id INTEGER PRIMARY KEY AUTOINCREMENT, Quarters TEXT, HrID INTEGER, Name TEXT, Studydegree TEXT, Specialty TEXT, Phone TEXT, Adddate DATETIME, other TEXT);
CREATE TABLE HrDemand (id INTEGER PRIMARY KEY AUTOINCREMENT, HrName TEXT, HrRequireNum TEXT, HrAddress TEXT, HrSalary TEXT, HrValidDate TEXT, HrDetail TEXT, HrDate DATETIME);
CREATE TABLE Kehu (id INTEGER PRIMARY KEY AUTOINCREMENT, k_title TEXT, k_url TEXT, k_address TEXT, k_fanwei TEXT, k_picurl TEXT, k_content TEXT, UpdateTime DATETIME);
CREATE TABLE Link (id INTEGER PRIMARY KEY AUTOINCREMENT, l_title TEXT, l_url TEXT);
CREATE TABLE Log (id INTEGER PRIMARY KEY AUTOINCREMENT, IP TEXT, AdminName TEXT, Action TEXT, TableName TEXT, updatetime DATETIME);
CREATE TABLE Message (id INTEGER PRIMARY KEY AUTOINCREMENT, MsgTitle TEXT, username TEXT, email TEXT, other TEXT, message TEXT, inputdate DATETIME, is_check BIT DEFAULT 0, remessage TEXT, reDate DATETIME);
CREATE TABLE NewsClass (id INTEGER PRIMARY KEY AUTOINCREMENT, fid INTEGER, classname TEXT, level INTEGER, left_value INTEGER, right_value INTEGER);
CREATE TABLE NewsInfo (id INTEGER PRIMARY KEY AUTOINCREMENT, title TEXT, content TEXT, classid INTEGER, author TEXT, UpdateTime DATETIME, hits INTEGER DEFAULT 0, is_top BIT DEFAULT 0, is_show BIT DEFAULT -1);
CREATE TABLE PicClass (id INTEGER PRIMARY KEY AUTOINCREMENT, fid INTEGER, classname TEXT, level INTEGER, left_value INTEGER, right_value INTEGER);
CREATE TABLE PicInfo (id INTEGER PRIMARY KEY AUTOINCREMENT, title TEXT, pic_url TEXT, classid INTEGER, UpdateTime DATETIME, link_url TEXT);
CREATE TABLE ProClass (id INTEGER PRIMARY KEY AUTOINCREMENT, fid INTEGER, classname TEXT, level INTEGER, left_value INTEGER, right_value INTEGER);
CREATE TABLE ProInfo (id INTEGER PRIMARY KEY AUTOINCREMENT, title TEXT, content TEXT, price TEXT, classid INTEGER, UpdateTime DATETIME, is_top BIT DEFAULT 0, is_show BIT DEFAULT -1, hits INTEGER DEFAULT 0, p_pic TEXT);
CREATE TABLE ProPic (id INTEGER PRIMARY KEY AUTOINCREMENT, pic_url TEXT, ProID INTEGER, UpdateTime DATETIME, is_check BIT DEFAULT 0);
CREATE TABLE reMessage (id INTEGER PRIMARY KEY AUTOINCREMENT, m_id INTEGER, username TEXT, content TEXT, re_time DATETIME, is_check BIT DEFAULT 0);
CREATE TABLE site_config (id INTEGER PRIMARY KEY AUTOINCREMENT, site_name TEXT, site_title TEXT, site_keyword TEXT, miaoshu TEXT, title TEXT, content TEXT, culture TEXT);

INSERT INTO site_config (id, site_name, site_title, site_keyword, miaoshu, title, content, culture) VALUES (1, '公司网站', '公司网站', '公司', '公司网站', '网站公告', '欢迎访问本公司网站。', '诚信、创新、共赢。');

-- 新闻类别：左右值嵌套集，1 为根（level 0），顶级类别 level 1
INSERT INTO NewsClass (id, fid, classname, level, left_value, right_value) VALUES (1, 0, '所有类别', 0, 1, 18);
INSERT INTO NewsClass (id, fid, classname, level, left_value, right_value) VALUES (2, 1, '新闻中心', 1, 2, 7);
INSERT INTO NewsClass (id, fid, classname, level, left_value, right_value) VALUES (9, 2, '公司新闻', 2, 3, 4);
INSERT INTO NewsClass (id, fid, classname, level, left_value, right_value) VALUES (10, 2, '行业新闻', 2, 5, 6);
INSERT INTO NewsClass (id, fid, classname, level, left_value, right_value) VALUES (6, 1, '最新考察', 1, 8, 9);
INSERT INTO NewsClass (id, fid, classname, level, left_value, right_value) VALUES (7, 1, '文化活动', 1, 10, 11);
INSERT INTO NewsClass (id, fid, classname, level, left_value, right_value) VALUES (8, 1, '员工风采', 1, 12, 13);
INSERT INTO NewsClass (id, fid, classname, level, left_value, right_value) VALUES (11, 1, '成功案例', 1, 14, 15);
INSERT INTO NewsClass (id, fid, classname, level, left_value, right_value) VALUES (13, 1, '媒体报道', 1, 16, 17);

INSERT INTO PicClass (id, fid, classname, level, left_value, right_value) VALUES (1, 0, '所有类别', 0, 1, 6);
INSERT INTO PicClass (id, fid, classname, level, left_value, right_value) VALUES (2, 1, '首页幻灯', 1, 2, 3);
INSERT INTO PicClass (id, fid, classname, level, left_value, right_value) VALUES (3, 1, '文化图片', 1, 4, 5);

INSERT INTO ProClass (id, fid, classname, level, left_value, right_value) VALUES (1, 0, '所有类别', 0, 1, 2);

INSERT INTO AboutUs (id, Title, Content, EnTitle, EnContent, orderid) VALUES (1, '公司简介', '公司简介内容。', 'About Us', 'About us.', 1);
INSERT INTO AboutUs (id, Title, Content, EnTitle, EnContent, orderid) VALUES (8, '产品特点', '产品特点内容。', 'Features', 'Features.', 8);
INSERT INTO AboutUs (id, Title, Content, EnTitle, EnContent, orderid) VALUES (27, '企业之歌', '企业之歌内容。', 'Song', 'Song.', 27);

-- 默认管理员 admin / admin（密码为 MD5），权限 $0
INSERT INTO Admin (UserName, Password, Power) VALUES ('admin', '21232F297A57A5A743894A0E4A801FC3', '$0');
