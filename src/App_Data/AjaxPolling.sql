create table AjaxPolling (ID int primary key, UserName nvarchar(50));
