// Part of the SQL Server stand-in (see SqlServerNpgsqlFactory.cs): turns the T-SQL that the code
// sends as SQL text into PostgreSQL: SELECT TOP n, GETDATE(), ISNULL, LEN, char(n) and string +
// (beside a string literal, a char(n) or a CASE expression).
// String literals are left as they are.
using System.Text.RegularExpressions;

namespace SqlServerNpgsql
{
    internal static class TSql
    {
        private const RegexOptions cOpcoes = RegexOptions.IgnoreCase;

        public static string Traduzir(string pSql)
        {
            // Even parts are SQL, odd parts the string literals between them.
            string[] vPartes = Regex.Split(pSql, "('(?:[^']|'')*')");
            for (int i = 0; i < vPartes.Length; i += 2)
                vPartes[i] = TrechoTraduzir(vPartes[i], i > 0, i < vPartes.Length - 1);
            string vSql = string.Concat(vPartes);

            // Only a leading TOP becomes LIMIT; a TOP in a subquery, which SQL Server accepts, is
            // left as it is here.
            Match vTop = Regex.Match(vSql, @"^\s*SELECT\s+TOP\s*\(?\s*(\d+)\s*\)?", cOpcoes);
            if (vTop.Success)
                vSql = "SELECT " + vSql.Substring(vTop.Length).TrimEnd(' ', ';') + " LIMIT " + vTop.Groups[1].Value;
            return vSql;
        }

        private static string TrechoTraduzir(string pTrecho, bool pAposTexto, bool pAntesDeTexto)
        {
            string vTrecho = Regex.Replace(pTrecho, @"\bGETDATE\s*\(\s*\)", "LOCALTIMESTAMP", cOpcoes);
            vTrecho = Regex.Replace(vTrecho, @"\bISNULL\s*\(", "COALESCE(", cOpcoes);
            vTrecho = Regex.Replace(vTrecho, @"\bLEN\s*\(", "LENGTH(", cOpcoes);
            vTrecho = Regex.Replace(vTrecho, @"\bCHAR\s*\(\s*(\d+)\s*\)", "CHR($1)", cOpcoes);
            vTrecho = Regex.Replace(vTrecho, @"(?<=(?:CHR\(\d+\)|\bEND)\s*)\+|\+(?=\s*(?:CHR\(|CASE\b))", "||", cOpcoes);
            if (pAposTexto)
                vTrecho = Regex.Replace(vTrecho, @"^(\s*)\+", "$1||");
            if (pAntesDeTexto)
                vTrecho = Regex.Replace(vTrecho, @"\+(\s*)$", "||$1");
            return vTrecho;
        }
    }
}
