using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using AppData;
using AppState;
using ValdaLor.Controls;

namespace B24eRQWRi5B0Insq81
{
    /// <summary>
    /// The licence check, and the creation of the tables a database lacks.
    /// </summary>
    internal class LicenseValidator
    {
        // The public half of the key that licences are signed with; the private half is not in
        // the program.
        private const string PublicKey = "pBIa+b5KQw7dWuL5QNacm5GxId2yC8EISEh+nIaRaw68jsatNNdfOcoYgd7Ss7PU12yBT8pEZdcqSokHp3NwLLI8x6WPwoXfh8qqSfDDEvPeTUhC91LlPCoP1zSHjRXBarehmgl8zbI8IcvaMcDn6iEAAevZEW5JEPtBhrYQiOX/44zKanSRki37e9DjdsCCRWqqtLNaEGGbcob3Zz2Xcp+FL2HTeO+Idp444/Y+LmDWKSuij2dm9DbXlyf5zpLzSI8ofOIoS5FVfarIMHdX974c2VSMhHO1G/Symaloid53GFKabYJCTjpABdx7OGYXSoRpZCQP9vUB5EnM1k4Qqw==";
        private string productId;

        public LicenseValidator(string productId)
        {
            this.productId = productId;
        }

        // A licence is the RSA signature (SHA-256, PKCS #1), in base 64, of the product id.
        public bool okvGoEsGao(string licence)
        {
            bool valid = false;
            try
            {
                using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider())
                {
                    rsa.ImportParameters(new RSAParameters { Modulus = Convert.FromBase64String(PublicKey), Exponent = new byte[] { 1, 0, 1 } });
                    valid = rsa.VerifyData(Encoding.UTF8.GetBytes(this.productId), "SHA256", Convert.FromBase64String(licence));
                }
            }
            catch (Exception)
            {
                // Not base 64, or not a signature of this key's length: no licence.
            }
            if (!valid)
                MessageBoxFa.Show("مجوز معتبری برای این برنامه ثبت نشده است.", AppSettings.Title, MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
            return valid;
        }

        // Creates the tables and views of Schema.sql that the database lacks, with their first rows.
        public static bool CreateMissingTables(OleDbConnection connection, int version)
        {
            List<string> created = new List<string>();
            try
            {
                foreach (string statement in DatabaseSession.SchemaStatements())
                {
                    Match name = Regex.Match(statement, @"^(CREATE (?:TABLE|VIEW)|INSERT INTO) \[?((?<=\[)[^\]]+|\w+)", RegexOptions.IgnoreCase);
                    if (name.Groups[1].Value.StartsWith("CREATE", StringComparison.OrdinalIgnoreCase) && DatabaseSession.Columns(name.Groups[2].Value) == null)
                        created.Add(name.Groups[2].Value);
                    if (created.Contains(name.Groups[2].Value))
                        new OleDbCommand(statement, connection).ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                MessageBoxFa.Show("جدول‌های پایگاه داده ساخته نشدند:\n" + ex.Message, AppSettings.Title, MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return false;
            }
            return true;
        }
    }
}
