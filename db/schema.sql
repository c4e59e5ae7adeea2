-- VMGold application services: the tables the business classes work on.

-- Advisors (IFAs); license is the licence issued for the sub-domain, encrypted.
CREATE TABLE ifamast (
    ifaid serial PRIMARY KEY,
    ifaname text,
    emailid text,
    mobinumb text,
    subdomain text UNIQUE,
    rmname text,
    custid int,
    allowwmaccess boolean NOT NULL DEFAULT false,
    license text,
    updatedon timestamp NOT NULL DEFAULT now()
);

-- An advisor's distributor codes (ARN) with the registrar.
CREATE TABLE ifadist (
    distid serial PRIMARY KEY,
    ifaid int NOT NULL REFERENCES ifamast,
    distcode text,
    distname text
);

-- Sign-in users.
CREATE TABLE usermast (
    userid serial PRIMARY KEY,
    ifaid int NOT NULL REFERENCES ifamast,
    loginid text NOT NULL UNIQUE,
    password text NOT NULL,
    lastlogin timestamp
);

CREATE TABLE companymast (
    compid serial PRIMARY KEY,
    compname text NOT NULL,
    islife boolean NOT NULL
);

CREATE TABLE salutation (
    salutationid serial PRIMARY KEY,
    salutation text NOT NULL
);

CREATE TABLE statemast (
    stateid serial PRIMARY KEY,
    statename text NOT NULL
);

CREATE TABLE secuquestion (
    secuquesid serial PRIMARY KEY,
    question text NOT NULL
);

-- Service tax (GST) rates, each in force from its effective date.
CREATE TABLE servtaxmast (
    servtaxid serial PRIMARY KEY,
    servtaxrate numeric NOT NULL,
    effedate date NOT NULL
);

CREATE TABLE emibankmast (
    bankid serial PRIMARY KEY,
    bankname text NOT NULL
);

CREATE TABLE mailtext (
    mailid serial PRIMARY KEY,
    subject text,
    body text
);

CREATE TABLE ifasupport (
    ifaid int PRIMARY KEY REFERENCES ifamast,
    supportname text,
    supportemail text,
    supportmobile text
);

-- Service clients allowed to call the services.
CREATE TABLE wcfauthmast (
    appid int NOT NULL,
    appuserid text NOT NULL,
    apppassword text NOT NULL,
    appname text,
    PRIMARY KEY (appid, appuserid)
);

CREATE TABLE amcmast (
    amcid serial PRIMARY KEY,
    amcname text NOT NULL,
    amccode text,
    gstnumb text
);

-- Service-tax invoices raised on the AMCs (distributor) and on the advisors.
CREATE TABLE mfservtaxinvolog (
    stinvologid serial PRIMARY KEY,
    amcid int REFERENCES amcmast,
    invonumb text,
    invodate date,
    amount numeric,
    servtax numeric
);

CREATE TABLE ifaservtaxinvolog (
    invologid serial PRIMARY KEY,
    ifaid int REFERENCES ifamast,
    invonumb text,
    invodate date,
    amount numeric,
    servtax numeric
);

-- The advisors' folios as the back office holds them (WM).
CREATE TABLE ifafolio (
    foliid serial PRIMARY KEY,
    ifaid int NOT NULL REFERENCES ifamast,
    distid int REFERENCES ifadist,
    folinumb text NOT NULL,
    fundid int,
    schemename text,
    assetclass text,
    units numeric,
    aum numeric,
    regiid int
);

-- The advisors' transactions; MIS reports on them.
CREATE TABLE ifatran (
    tranid serial PRIMARY KEY,
    ifaid int NOT NULL REFERENCES ifamast,
    folinumb text,
    trantype int NOT NULL,
    category text,
    trandate date NOT NULL,
    amount numeric
);

-- Automatic requests to the registrars (flag: AUM, TRAN, SIP, SIPINCE, WBR2A), and what became of
-- them: processed (processstatus), AUM file received (receflag), mail processed (mailstatus).
CREATE TABLE autoaumlog (
    autoaumid serial PRIMARY KEY,
    ifaid int NOT NULL REFERENCES ifamast,
    distid int REFERENCES ifadist,
    flag text,
    requdate timestamp NOT NULL DEFAULT now(),
    processstatus text,
    processdate timestamp,
    receflag text,
    mailstatus text,
    remarks text,
    refenumb text,
    aftermismatchcount int,
    missingsipcount int,
    wbr2acount int
);

-- Folios reconciled by the automatic AUM requests.
CREATE TABLE autoaumreconlog (
    reconlogid serial PRIMARY KEY,
    autoaumid int REFERENCES autoaumlog,
    ifaid int NOT NULL REFERENCES ifamast,
    folinumb text,
    foliid int,
    fundid int,
    fundregicode text,
    refenumb text,
    wbr2arefenumb text,
    logdate timestamp NOT NULL DEFAULT now()
);

-- Files imported for the advisors.
CREATE TABLE ifaimportlog (
    importlogid serial PRIMARY KEY,
    ifaid int NOT NULL REFERENCES ifamast,
    regiid int,
    refenumb text,
    filename text,
    status text,
    importdate timestamp NOT NULL DEFAULT now()
);

-- Registrars (RTAs): CAMS, KARVY.
CREATE TABLE regimast (
    regiid serial PRIMARY KEY,
    reginame text NOT NULL UNIQUE
);

-- An advisor's login with a registrar, per distributor code.
CREATE TABLE ifadistlogin (
    distid int NOT NULL REFERENCES ifadist,
    regiid int NOT NULL REFERENCES regimast,
    loginid text,
    password text,
    PRIMARY KEY (distid, regiid)
);

-- Each request as sent to each registrar the distributor code has a login with.
CREATE TABLE rtarequest (
    autoaumid int NOT NULL REFERENCES autoaumlog,
    regiid int NOT NULL REFERENCES regimast,
    refenumb text,
    remarks text,
    PRIMARY KEY (autoaumid, regiid)
);

CREATE TABLE uploadfilelog (
    uploadlogid serial PRIMARY KEY,
    autoaumid int REFERENCES autoaumlog,
    msg text,
    filename text,
    errormsg text,
    processed boolean NOT NULL DEFAULT false,
    logdate timestamp NOT NULL DEFAULT now()
);

-- Relationship managers and their senior managers' mail.
CREATE TABLE rmmast (
    rmid serial PRIMARY KEY,
    rmname text NOT NULL UNIQUE,
    emailid text,
    smemailid text
);

-- The folios as a registrar's AUM file gives them.
CREATE TABLE rtafolio (
    rtafolioid serial PRIMARY KEY,
    ifaid int NOT NULL REFERENCES ifamast,
    distid int REFERENCES ifadist,
    regiid int REFERENCES regimast,
    folinumb text NOT NULL,
    fundid int,
    units numeric
);

-- Folios whose units differ between the registrar (rtaunits) and the back office (wmunits).
CREATE TABLE mismatchfolio (
    mismatchid serial PRIMARY KEY,
    autoaumid int REFERENCES autoaumlog,
    ifaid int NOT NULL REFERENCES ifamast,
    distid int,
    regiid int,
    folinumb text,
    fundid int,
    rtaunits numeric,
    wmunits numeric,
    frozen boolean NOT NULL DEFAULT false
);

-- SIPs (status A: active) and the SIP-inception requests sent to their AMCs.
CREATE TABLE ifasip (
    sipid serial PRIMARY KEY,
    ifaid int NOT NULL REFERENCES ifamast,
    distid int REFERENCES ifadist,
    folinumb text,
    fundid int,
    amcid int REFERENCES amcmast,
    sipamount numeric,
    status text
);

CREATE TABLE autosipincelog (
    incelogid serial PRIMARY KEY,
    ifaid int NOT NULL REFERENCES ifamast,
    amcid int REFERENCES amcmast,
    refenumb text,
    logdate timestamp NOT NULL DEFAULT now()
);
