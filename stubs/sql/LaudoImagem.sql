-- Stand-in for the SQL Server database LaudoImagem (the clinic's own database), loaded by
-- stubs/start into the PostgreSQL database "LaudoImagem": the tables and columns the services read.

-- LI_CIL: one row whose second column is the licence record that LILicencaBD (006, 009, 014, 016)
-- reads as ANSI text in fixed chunks: text fields of 200 (60 for Num_HD) characters, numbers as
-- binary digits and flags as 0/1 in chunks of 128. Only the lab and the company id (Cod_Cliente)
-- are filled; the password fields stay zero: no licence key is made.
CREATE TABLE LI_CIL (ID_CIL integer PRIMARY KEY, CIL bytea NOT NULL);
INSERT INTO LI_CIL VALUES (1, convert_to(
    rpad('Clinica Exemplo', 200) || rpad('Responsavel Exemplo', 200)   -- Laboratório, Responsável
    || rpad('0', 128) || rpad('0', 128)                                -- Senha, Contra_Senha
    || rpad('', 60) || rpad('0', 128) || rpad('0', 128)                -- Num_HD, Sum_HD, País
    || rpad('1001', 200)                                               -- Cod_Cliente (IdCOMEmpresa)
    || rpad('1', 128) || rpad('0', 128)                                -- Instalado, ÉProvisório
    || rpad('0', 128) || rpad('0', 128) || rpad('0', 128)              -- QTDRemovido, QTDDias, QTDEntradas
    || rpad('0', 128) || rpad('0', 128) || rpad('0', 128),             -- DigVerificação, QTD_Módulos, QTD_Acessórios
    'WIN1252'));

-- The exams that LIExameLaudoNet (publication to LaudoNet) and LIExameLancamento (finance posting)
-- read, with the names as their SQL writes them (unquoted: PostgreSQL folds only ASCII letters, in
-- the query as here). Number of pages = the highest Num_Página of Exame_Página; Id_FaturarPor is
-- QuavaNix.eFaturarPor (1 Convenio, 2 Paciente, 3 Procedencia).
CREATE TABLE Clinica (ID_Clinica integer PRIMARY KEY, Nome_Clinica text, Codigo text);
CREATE TABLE Exame_Tipo (Id_Exame_Tipo integer PRIMARY KEY, Exame_Tipo text, Sigla text, ID_Clinica integer);
CREATE TABLE Paciente (ID_Paciente integer PRIMARY KEY, Nome text, Nome_Meio text, Nome_Último text,
    Email text, Senha_Internet text, CIC text);
CREATE TABLE Paciente_Médico (ID_Paciente_Médico integer PRIMARY KEY, Paciente_Médico text, E_mail text, Senha_Internet text);
CREATE TABLE Procedência (ID_Procedência integer PRIMARY KEY, Procedência_Código text, Nome text, E_mail text,
    Senha_Internet text, CNPJ text);
CREATE TABLE Operadora (RegistroANS text PRIMARY KEY, RazaoSocial text, CNPJ text, Email text);
CREATE TABLE Convênio (Convênio text PRIMARY KEY, RegistroANS text);
CREATE TABLE Categoria (Id_Categoria integer PRIMARY KEY, Nome text, Categoria_Código text);
CREATE TABLE Exame (Número_Exame text PRIMARY KEY, Paciente text, Data_Exame timestamp, Tipo_Exame integer,
    ID_Paciente integer, Paciente_Médico text, Procedência text, Convênio text, Categoria text,
    Id_FaturarPor integer, Valor_Exame numeric(12,2),
    LNPacienteEmailAvisar boolean, LNPacientePermitirVisualizar boolean,
    LNRequisitanteEmailAvisar boolean, LNRequisitantePermitirVisualizar boolean,
    LNProcedenciaEmailAvisar boolean, LNProcedenciaPermitirVisualizar boolean);
CREATE TABLE Exame_Página (Número_Exame text, Num_Página integer, PRIMARY KEY (Número_Exame, Num_Página));

INSERT INTO Clinica VALUES (1, 'Clinica Exemplo', 'CLI01');
INSERT INTO Exame_Tipo VALUES (7, 'Endoscopia', 'END', 1);
INSERT INTO Paciente VALUES (1, 'Ana', 'Maria', 'Souza', 'ana@example.com', 'senha-ana', '52998224725');
INSERT INTO Paciente_Médico VALUES (1, 'Dr. Carlos Lima', 'carlos@example.com', 'senha-carlos');
INSERT INTO Procedência VALUES (1, 'P01', 'Hospital Exemplo', 'hospital@example.com', 'senha-hospital', '11222333000181');
INSERT INTO Operadora VALUES ('123456', 'Operadora Exemplo', '33444555000102', 'operadora@example.com');
INSERT INTO Convênio VALUES ('Convênio Exemplo', '123456');
INSERT INTO Categoria VALUES (1, 'Exames', 'C01');
-- LN0001: published by LaudoNetClientService (two PDF pages); LN0002: posted by AKFinanceiroServico (billed to the insurer);
-- LN0003: posted too, with no date and no category (billed to the patient).
INSERT INTO Exame VALUES
    ('LN0001', 'Ana Maria Souza', '2024-03-04 10:30', 7, 1, 'Dr. Carlos Lima', 'P01', NULL, NULL, 2, 180.00,
     true, true, true, false, false, false),
    ('LN0002', 'Ana Maria Souza', '2024-03-05 09:00', 7, 1, NULL, 'P01', 'Convênio Exemplo', 'C01', 1, 250.50,
     false, false, false, false, false, false),
    ('LN0003', 'Ana Maria Souza', NULL, 7, 1, NULL, 'P01', NULL, NULL, 2, 90.00,
     false, false, false, false, false, false);
INSERT INTO Exame_Página VALUES ('LN0001', 1), ('LN0001', 2), ('LN0002', 1);

-- AcaoExecutada: the row a remote SQL action of the RenbeNia stand-in (RenbeNia.xml, Acoes, IdBD 2) writes.
CREATE TABLE AcaoExecutada (IdAcao integer, Data timestamp);
