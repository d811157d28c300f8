/*
 * Calls the electronic health card component against the fixture's server and test database.
 * Pipe-separated strings go in; a return code comes back, along with a pipe-separated result in
 * outData. The tests cover registering a card, the existence check, applying for and verifying a
 * static QR code, refusals for a bad signature, an unknown code or wrong field counts, and the
 * on/off switch stored in the database. They also cover the HIS lookups and QR image and secret
 * generation.
 */
using System;
using System.Drawing;
using ElectronicHealthCard;
using Xunit;

namespace Tests
{
    [Collection("kiosk")]
    public class ECardTests
    {
        private readonly ECard card = new ECard();

        [Fact]
        public void RegisteredResidentExistsGetsStaticCodeAndVerifiesBack()
        {
            string outData = "";
            // Return code 1 with status "1" in outData: the call succeeded even though no card
            // exists yet.
            Assert.Equal(1, card.ECardExists("01|110101198001010011", ref outData));
            Assert.Equal("1||健康卡不存在", outData);

            Assert.Equal(1, card.Ecardregister("01|110101198001010011|周一|1|01|19800101|广州市|13900000000", ref outData));
            // The card number is field 1 of the register reply and is reused to check the exists
            // and verify replies, so these steps must run in this order.
            string cardNumber = outData.Split('|')[1];
            Assert.Equal("0", outData.Split('|')[0]);

            Assert.Equal(1, card.ECardExists("01|110101198001010011", ref outData));
            Assert.Equal("0|" + cardNumber + "|健康卡已存在", outData);

            Assert.Equal(1, card.QRcodeStaticApply("01|110101198001010011|周一", ref outData));
            string[] apply = outData.Split('|');
            Assert.Equal("0", apply[0]);
            Assert.Equal("周一", apply[2]);

            // Verify takes the code from apply[1] followed by three more fields. Its reply carries
            // the name, the card number and the remaining registration fields in their original
            // order.
            Assert.Equal(1, card.QRcodeStaticVerify(apply[1] + "|01|010102|D01", ref outData));
            Assert.Equal("0|验证成功|周一|" + cardNumber + "|1|01|19800101|广州市|13900000000", outData);
        }

        [Fact]
        public void PlatformRefusesBadSignatureAndUnknownCode()
        {
            string outData = "";
            // A wrong secret key in the dictionary table makes the signature check fail; the
            // finally block restores the fixture's key so later registrations work.
            KioskFixture.Sql("update com_dictionary set name = 'wrong-key' where code = 'secretkey'");
            try
            {
                Assert.Equal(-1, card.Ecardregister("01|110101198001010022|吴二|1|01|19800101|广州市|139", ref outData));
                Assert.Equal("1||签名验证失败|", outData);
            }
            finally
            {
                KioskFixture.Sql("update com_dictionary set name = 'kiosk-secret-key' where code = 'secretkey'");
            }
            Assert.Equal(-1, card.QRcodeStaticVerify("NOSUCHCODE|01|010102|D01", ref outData));
            Assert.Equal("1|二维码无效", outData);
            // This request fails with only the generic access-failure text in outData rather than
            // a platform reply.
            Assert.Equal(-1, card.QRcodeStaticApply("01|999|无名", ref outData));
            Assert.Equal("接口访问失败", outData);
        }

        [Fact]
        public void SwitchOffAndWrongFieldCountAnswerWithoutCallingThePlatform()
        {
            string outData = "";
            // Field counts are checked before any platform call. Register with three fields and
            // apply with two are rejected with parameter-error texts. Input with no "|" fails as
            // an access failure.
            Assert.Equal(-1, card.Ecardregister("01|1|2", ref outData));
            Assert.Equal("接口参数错误", outData);
            Assert.Equal(-1, card.QRcodeStaticApply("01|1", ref outData));
            Assert.Equal("传入参数错误", outData);
            Assert.Equal(-1, card.ECardExists("no-separator", ref outData));
            Assert.Equal("接口访问失败", outData);

            // A healthcardflag of -1 switches the interface off: getContorl returns "0", register
            // answers 1 with the closed text, and exists returns -1.
            KioskFixture.Sql("update com_controlargument set control_value = '-1' where control_code = 'healthcardflag'");
            try
            {
                Assert.Equal("0", card.getContorl());
                Assert.Equal(1, card.Ecardregister("01|1|2|3|4|5|6|7", ref outData));
                Assert.Equal("接口关闭", outData);
                Assert.Equal(-1, card.ECardExists("01|1", ref outData));
            }
            finally
            {
                KioskFixture.Sql("update com_controlargument set control_value = '1' where control_code = 'healthcardflag'");
            }
        }

        [Fact]
        public void HisLookupsMapMarkNumbersAndDepartments()
        {
            Assert.Equal("1001", card.getCardNo("x:HC0001"));
            // A mark number with no HIS card number and an unknown one both map to an empty
            // string; D99 yields the same department code as D03.
            Assert.Equal("", card.getCardNo("x:HC0009"));
            Assert.Equal("", card.getCardNo("x:UNKNOWN"));
            Assert.Equal("A12", card.getDepart("D01"));
            Assert.Equal("A79", card.getDepart("D03"));
            Assert.Equal("A79", card.getDepart("D99"));
            Assert.Equal("H440100001", card.getParam("institutionID", "healthParam"));
            Assert.Equal("T0001", card.getParam("no-such-mac", "terminalID"));
        }

        [Fact]
        public void QrImageIsVersionSixAtScaleTwoAndSecretFitsItsBuffer()
        {
            var image = card.createEwmImage("ABCDEF0123456789");
            // An 82 by 82 image matches QR version 6, which has 41 modules, drawn at two pixels
            // per module with no quiet zone.
            Assert.Equal(82, image.Width);
            Assert.Equal(82, image.Height);
            //65x65 的徽标也缩为 20x20，不遮住二维码
            string logo = System.IO.Path.Combine(KioskFixture.Dir, "logo65.png");
            using (Bitmap black = new Bitmap(65, 65))
            {
                using (Graphics g = Graphics.FromImage(black))
                    g.Clear(Color.Black);
                black.Save(logo);
            }
            Bitmap back = new Bitmap(82, 82);
            using (Graphics g = Graphics.FromImage(back))
                g.Clear(Color.White);
            Bitmap combined = (Bitmap)ECard.CombinImage(back, logo);
            // Pixel (15,15) stays white and the centre (41,41) turns black, so the 65x65 logo is
            // drawn only in the middle after being scaled down.
            Assert.Equal(Color.White.ToArgb(), combined.GetPixel(15, 15).ToArgb());
            Assert.Equal(Color.Black.ToArgb(), combined.GetPixel(41, 41).ToArgb());
            //种子的 Base64 含 '+'（"~~~" 编码为 "fn5+"），经 URL 编码后平台仍能解出
            Assert.NotNull(card.getTerminalSecret("~~~~~~"));
            string secret = card.getSecret();
            // Each secret is 1 to 15 characters long, and two calls in a row must differ.
            Assert.InRange(secret.Length, 1, 15);
            Assert.NotEqual(secret, card.getSecret());
        }
    }
}
