-- 状态时间查询用到的表和字段。日期（DATE）以 'YYYY-MM-DD HH24:MI:SS' 存放。
CREATE TABLE CHK_HK_MST (
    Aply_No       VARCHAR2(20) PRIMARY KEY,
    Cht_Id        VARCHAR2(20),
    Pat_Info      VARCHAR2(200),
    Ord_Staf_Info VARCHAR2(200),
    Chi_Nm        VARCHAR2(100),
    Chk_Cde       VARCHAR2(10),
    Dt_Seq        VARCHAR2(20),
    open_ord_time DATE,
    Chk_Dt_C      VARCHAR2(10),
    Arr_Dt        DATE,
    Chk_Dt        DATE,
    Rept_Dt       DATE,
    Rept_Chk_Dt   DATE,
    Rept_Rec_Dt   DATE,
    Rep_Info      VARCHAR2(200),
    Chk_Rep_Info  VARCHAR2(200),
    Grant_Flg     CHAR(1),
    Grant_Dt      VARCHAR2(30)
);

CREATE TABLE REG_TICKET (
    Reg_Ticket_Id VARCHAR2(20) PRIMARY KEY,
    birt_dt       DATE
);

CREATE TABLE Opd_Presc_Price (
    Aply_No VARCHAR2(20),
    Source  CHAR(1),
    Inv_Cde VARCHAR2(20)
);

CREATE TABLE Sys_Dict (
    Dict_Id    NUMBER(10) PRIMARY KEY,
    Parent_Id  NUMBER(10),
    Dict_Cde   VARCHAR2(20),
    Dict_Value VARCHAR2(100),
    Acti_Flg   CHAR(1)
);

CREATE TABLE Chk_Staff (
    Staf_Cde  VARCHAR2(20) PRIMARY KEY,
    Rept_Type VARCHAR2(200)
);

CREATE TABLE Reg_Cht_Pat (
    Cht_Id   VARCHAR2(20) PRIMARY KEY,
    Pat_Nm   VARCHAR2(50),
    Spel_Cde VARCHAR2(20),
    Fv_Cde   VARCHAR2(20),
    Card_No  VARCHAR2(30)
);
