using System.Text;
using Epos_Resource;
using Xunit;

namespace Epos.Tests.Resources
{
    // Epos_Resource.GetResource serves the screens' text, pictures and files from the four embedded resources.
    public class GetResourceTests
    {
        [Fact]
        public void LanguageSwitchChangesTheText()
        {
            try
            {
                GetResource.LanguageType = 2; // LoginForm.BtnCnClick
                Assert.Equal("登录", GetResource.GetNamebyKey("login"));
                Assert.Equal("有未完成的订单，是否加载？", GetResource.GetNamebyKey("ConfirmLoadOrder"));
                GetResource.LanguageType = 1; // LoginForm.BtnEnClick
                Assert.Equal("Login", GetResource.GetNamebyKey("login"));
                Assert.Equal("There is an unfinished order. Load it?", GetResource.GetNamebyKey("ConfirmLoadOrder"));
            }
            finally
            {
                GetResource.LanguageType = 1;
            }
        }

        [Fact]
        public void PicturesAndFilesLoad()
        {
            var pic = GetResource.GetPic("ImgLogin");
            Assert.Equal(44, pic.Width);
            Assert.Equal(28, pic.Height);

            var report = Encoding.UTF8.GetString((byte[])GetResource.GetFile("ReportRp"));
            Assert.Contains("<DataSet Name=\"DataSet1_todaySalesDetail\">", report);
            Assert.Contains("<ReportParameter Name=\"StoreName\">", report);
        }
    }
}
