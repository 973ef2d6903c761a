using Xunit;

namespace ZenroVia.Tests
{
    public class CardConversionTests
    {
        [Theory]
        [InlineData("12", "34567")]
        [InlineData("255", "65535")]
        public void The_HID_tab_converts_a_card_to_MIFARE_and_back(string Fac, string Card)
        {
            using (DemoForm Demo = new DemoForm())
            {
                Demo.Type("textBox_Fac", Fac);
                Demo.Type("textBox_HID_Card_Num", Card);
                Demo.Click("Btn_ConvertTo32bitFormat");
                string Mifare = Demo.Text("textBox_MIFARE_Card_Num");
                Assert.NotEqual("", Mifare);

                Demo.Type("textBox_Fac", "");
                Demo.Type("textBox_HID_Card_Num", "");
                Demo.Click("Btn_ConvertToHID26bit");
                Assert.Equal(Fac, Demo.Text("textBox_Fac"));
                Assert.Equal(Card, Demo.Text("textBox_HID_Card_Num"));
            }
        }
    }
}
