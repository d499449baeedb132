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
