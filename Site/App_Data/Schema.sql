-- The database of the site (SQL Server, T-SQL): every table and column that the data classes in Code/ use.
-- IDs are bigint, as the classes send them; text is varchar. The last statement adds the Admin account.

create table Admission_Registration(
    ID bigint primary key,
    FirstName varchar(500),
    Surname varchar(500),
    DOB varchar(500),
    Gender varchar(500),
    Category varchar(500),
    Religion varchar(500),
    AadharNo varchar(500),
    SamagraID varchar(500),
    FName varchar(500),
    FQualification varchar(500),
    FOccupation varchar(500),
    FWorkingAddress varchar(500),
    FCompanyName varchar(500),
    FDesignation varchar(500),
    FAnnualIncome varchar(500),
    FMobileNo varchar(500),
    FEmail_ID varchar(500),
    FAadharNo varchar(500),
    FSamagraID varchar(500),
    MName varchar(500),
    MQualification varchar(500),
    MOccupation varchar(500),
    MWorkingAddress varchar(500),
    MCompanyName varchar(500),
    MDesignation varchar(500),
    MAnnualIncome varchar(500),
    MMobileNo varchar(500),
    MEmail_ID varchar(500),
    MAadharNo varchar(500),
    MSamagraID varchar(500),
    GName varchar(500),
    GQualification varchar(500),
    GOccupation varchar(500),
    GWorkingAddress varchar(500),
    GCompanyName varchar(500),
    GAnnualIncome varchar(500),
    GMobileNo varchar(500),
    GEmail_ID varchar(500),
    OName varchar(500),
    OClass varchar(500),
    PreviousSchoolName varchar(500),
    ReasonForChoose varchar(500),
    BusFacility varchar(500),
    Create_Date varchar(500),
    Class varchar(500),
    Board varchar(500));

create table User_Enquiry(ID bigint primary key, Name varchar(200), Mobile_No varchar(50), Email_Id varchar(200), Create_Date varchar(20), Message varchar(max));

create table UserInfo(User_ID bigint primary key, User_Name varchar(100), Password varchar(100), Name varchar(200), Role varchar(50));

create table tbl_SqrCourse(id bigint primary key, Reg_id varchar(50), Squadrons varchar(200), Course varchar(200), Name varchar(200), Sqr_Type varchar(100), type varchar(100));

create table Programme_Category(ProgrammeCateID bigint primary key, ProgrammeCateName varchar(200), Show varchar(10), Create_Date varchar(20), image varchar(500));

create table Programmes(Programme_ID bigint primary key, Programme_Title varchar(200), Programme_Detail varchar(max), Show varchar(10), Create_Date varchar(20), ProgrammeCateID bigint, Price varchar(50), Image varchar(500), ProductType varchar(20));

create table Gallery_Category(ProgrammeCateID bigint primary key, ProgrammeCateName varchar(200), Show varchar(10), Create_Date varchar(20), image varchar(500));

create table Front_Gallary(Gallary_ID bigint primary key, Caption varchar(200), Image varchar(500), Show varchar(10), Category_ID bigint);

create table Upload_TC(ID bigint primary key, Name varchar(200), Roll_No varchar(50), Admission_No varchar(50), Image varchar(500), Show varchar(10));

create table Video_Gallary(ID bigint primary key, Caption varchar(200), URL varchar(500), Show varchar(10));

create table Latest_News(News_ID bigint primary key, News varchar(500), Show varchar(10), News_Detail varchar(max));

create table Testimonial(Tes_ID bigint primary key, Name varchar(200), Designation varchar(200), Detail varchar(max), Show varchar(10));

insert into UserInfo(User_ID, User_Name, Password, Name, Role) values(1, 'admin', 'admin@123', 'Administrator', 'Admin');
