using System;
using System.Data;
using System.IO;
using System.Linq;
using Epos.DAL.Bean;
using Epos.DAL.Biz;
using Epos.DAL.Common;
using Epos.DAL.Dao;
using Xunit;

namespace Epos.Tests.Support
{
    // The POS's outside world for tests in [Collection(EposDb.Name)]: the SQL Server stand-in on a fresh database made by
    // Epos.DAL/Database/*.sql and the back-office stand-in, on free ports (print on 10035 when free), in a temporary
    // folder. The POS settings point at them as a user sets them: HKLM\SOFTWARE\EposClient in Mono's registry
    // (MONO_REGISTRY_PATH, ConnenctionString AES-encrypted, ServerIP/ServerPort of the message server), then
    // Common.LoadConfig; GlobalConfig 87 holds the back-office URL. The stand-ins must be built (dotnet build Epos.sln).
    public sealed class EposDb : StandIns
    {
        public const string Name = "EposDb";

        public EposDb() : base(true)
        {
            var key = Path.Combine(Folder, "registry/LocalMachine/software/eposclient");
            Directory.CreateDirectory(key);
            File.WriteAllText(Path.Combine(key, "values.xml"), "<values>\n" +
                $"<value name=\"ConnenctionString\" type=\"string\">{Aes.AesEncrypt(ConnectionString)}</value>\n" +
                $"<value name=\"ServerIP\" type=\"string\">127.0.0.1</value>\n<value name=\"ServerPort\" type=\"string\">{MessagePort}</value>\n</values>");
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Folder, "registry"));
            Common.LoadConfig();
            if (Common.ConnectionStr != ConnectionString) // Mono reads its registry once a process; ClientConfig and posconfig.xml come first
                throw new Exception("POS settings not loaded from the registry: one EposDb a test run, and no ClientConfig/ConnenctionString.dll or posconfig.xml beside the tests");
            Sql($"UPDATE GlobalConfig SET TextFlag = '{BackOfficeUrl}' WHERE ID = 87");
        }

        // LoginForm (its constructor, then BtnLoginClick) and SystemForm.SystemFormLoad, as far as the data layer goes: the
        // settings load, the staff member logs in, and the POS takes up its open shift or opens a new one.
        public void StartShift(string userName = "admin", string password = "1234")
        {
            LoginBiz.GetConfig();
            Assert.Equal(1, LoginBiz.CheckStaff(userName, password));
            LoginBiz.GetGlobalConfig();
            CustomerDao.InitCustomerPhoneAES();
            using (var dt = ShiftBiz.CheckExistShift())
            {
                if (dt.Rows.Count == 0)
                {
                    ShiftBiz.FinishShift(0);
                    LocalBean.ShiftId = ShiftBiz.NewShift();
                }
                else
                    LocalBean.ShiftId = Convert.ToInt32(dt.Rows[0]["ID"]);
            }
            LocalBean.BusinessId = LoginBiz.GetBusinessId(LocalBean.ShiftId);
        }

        // A plain dish (Advanced 1) as the back office adds it to the menu; returns its id.
        public int AddDish(string name, decimal price, int vatConfigId = 0)
        {
            return Convert.ToInt32(Sql("INSERT INTO Dish (NameLanguage1, NameLanguage2, Abbreviation, Advanced, Price, PrimePrice, DishClassID, " +
                $"ClassTypeID, VatConfigID, Items, IsDelete) VALUES ('{name}', '{name}', '{name}', 1, {price}, {price}, 1, 1, {vatConfigId}, 1, 0); " +
                "SELECT CAST(IDENT_CURRENT('Dish') AS int)"));
        }
    }

    [CollectionDefinition(EposDb.Name)]
    public class EposDbCollection : ICollectionFixture<EposDb>
    {
    }
}
