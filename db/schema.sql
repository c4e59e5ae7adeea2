-- VMGold application services: the tables the business classes work on.

-- Advisors (IFAs), who are VMGold's customers (custid).
CREATE TABLE ifamast (
    ifaid serial PRIMARY KEY,
    ifaname text,
    emailid text,
    mobinumb text,
    subdomain text UNIQUE,
    rmname text,
    custid int,
    allowwmaccess boolean NOT NULL DEFAULT false,
    wmexcehandle boolean NOT NULL DEFAULT false,
    gstnumb text,
    gstregidate date,
    gststatus text,
    updatedon timestamptz NOT NULL DEFAULT now()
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
-- them: processed (processdate, with processstatus), AUM file received (receflag), mail processed (mailstatus).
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

-- One-time codes sent to a mobile and an e-mail.
CREATE TABLE otpdeta (
    otpid serial PRIMARY KEY,
    mobiotp text,
    emailotp text,
    createdon timestamp NOT NULL DEFAULT now()
);

-- Sales people, by their sale code.
CREATE TABLE salemast (
    salecode text PRIMARY KEY,
    salename text,
    mobinumb text
);

CREATE TABLE planmast (
    planid serial PRIMARY KEY,
    planname text NOT NULL,
    plantype text
);

-- A plan's modules and add-ons.
CREATE TABLE planmodule (
    moduid serial PRIMARY KEY,
    planid int NOT NULL REFERENCES planmast,
    moduname text NOT NULL,
    modutype text,
    optiontype int,
    rate numeric
);

-- A plan's rate for each rate type: the months it runs for.
CREATE TABLE planrate (
    planrateid serial PRIMARY KEY,
    planid int NOT NULL REFERENCES planmast,
    ratetype text NOT NULL,
    rate numeric NOT NULL,
    UNIQUE (planid, ratetype)
);

CREATE TABLE subsamountmast (
    subsamountid serial PRIMARY KEY,
    ifaid int NOT NULL REFERENCES ifamast,
    planid int REFERENCES planmast,
    amount numeric,
    status int
);

CREATE TABLE promodeta (
    promoid serial PRIMARY KEY,
    mobinumb text,
    promocode text,
    discamt numeric,
    status text
);

-- Orders (ordertype SOTS for SOTS orders), by the payment's track ID.
CREATE TABLE ordermast (
    orderid serial PRIMARY KEY,
    ifaid int REFERENCES ifamast,
    trackid text,
    ordertype text,
    planid int REFERENCES planmast,
    amount numeric,
    orderdate timestamp NOT NULL DEFAULT now()
);

-- Invoices; deleflag 1 marks a deleted one.
CREATE TABLE invomast (
    invomastid serial PRIMARY KEY,
    ifaid int REFERENCES ifamast,
    invonumb text,
    invodate date NOT NULL DEFAULT current_date,
    trackid text,
    planid int REFERENCES planmast,
    amount numeric,
    servtax numeric,
    totalamt numeric,
    cancelled boolean NOT NULL DEFAULT false,
    deleflag smallint NOT NULL DEFAULT 0,
    msinvoid int,
    custname text,
    gstnumb text,
    gstdate date,
    gstprintdate timestamp,
    printdate timestamp,
    invomonth text,
    freetype text,
    processtype text,
    remarks text
);

-- Subscriptions (status 1: active) and their modules.
CREATE TABLE subsdeta (
    subsdetaid serial PRIMARY KEY,
    ifaid int NOT NULL REFERENCES ifamast,
    planid int REFERENCES planmast,
    ratetype text,
    startdate date,
    enddate date,
    amount numeric,
    status int,
    invomastid int REFERENCES invomast
);

CREATE TABLE subsmodudeta (
    subsmodudetaid serial PRIMARY KEY,
    subsdetaid int NOT NULL REFERENCES subsdeta,
    moduid int REFERENCES planmodule,
    status int,
    invomastid int REFERENCES invomast
);

CREATE TABLE wmvalddeta (
    valdid serial PRIMARY KEY,
    proctype text,
    udf1 text, udf2 text, udf3 text, udf4 text, udf5 text,
    udf6 text, udf7 text, udf8 text, udf9 text, udf10 text
);

CREATE TABLE sotsmail (
    sotsmailid serial PRIMARY KEY,
    ifaid int REFERENCES ifamast,
    custid int,
    mobinumb text,
    emailid text,
    subject text,
    updatedon timestamptz NOT NULL DEFAULT now()
);

CREATE TABLE sotscredledger (
    ledgerid serial PRIMARY KEY,
    ifaid int NOT NULL REFERENCES ifamast,
    invomastid int REFERENCES invomast,
    credittype int,
    amount numeric,
    ledgerdate timestamp NOT NULL DEFAULT now()
);

CREATE TABLE walltran (
    walltranid serial PRIMARY KEY,
    ifaid int NOT NULL REFERENCES ifamast,
    amount numeric,
    trantype text,
    trandate timestamp NOT NULL DEFAULT now()
);

-- Commission and brokerage earned by the advisors.
CREATE TABLE ifabrokerage (
    brokid serial PRIMARY KEY,
    ifaid int NOT NULL REFERENCES ifamast,
    amcid int REFERENCES amcmast,
    brokmonth text,
    commission numeric,
    brokerage numeric
);
