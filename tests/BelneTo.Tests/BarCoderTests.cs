using System.Drawing;
using BarCoder;
using Xunit;

namespace BelneTo.Tests
{
    public class BarCoderTests
    {
        // Draws a code the way ItiBarCode does, in pixel units with a 2-pixel module, so each
        // module is 10 bitmap pixels wide (BAR_SCALE 5) after a 10-module quiet zone.
        private static Bitmap Draw(string type, string text, string sc, string cdmode, out string modules)
        {
            Barcode_Ext bar = new Barcode_Ext();
            bar.m_enumUnit = Barcode.ItiUnit.Pixel;
            bar._strCodeType = type;
            bar._strCodeText = text;
            bar.startCharacter = sc;
            bar.endCharacter = "B";
            bar.checkDigit = cdmode;
            bar._bShowText = false;
            bar.SetNarrowBarWidth(2);
            bar._bValueChaged = true;
            bar._fWidth = 100;
            bar._fHeight = 100;
            Bitmap bmp = bar.GetGraphic();
            modules = bar.strBarCodes;
            return bmp;
        }

        [Theory]
        // 4 9 0 1 2 3 4 5 6 7 8 9 weighted 1 3 from the left: 126, so the check digit is 4. The
        // lead 4 gives parity 010011: the 9 after it is odd (0001011), after the 101 guard (303).
        [InlineData("JAN13", "490123456789", "モジュラス 10 ウェイト 3", "4901234567894", "3030001011", 95, 0)]
        // A+B+C+1+2+3 = 10+11+12+1+2+3 = 39 -> '$'; '*' is n W n w N w N w n -> 1 4 1 0 2 0 2 0 1.
        [InlineData("CODE39", "ABC123", "モジュラス 43", "*ABC123$*", "141020201,", 0, 9)]
        // A+1+2+3+B = 16+1+2+3+17 = 39, 16 - 39 % 16 = 9; start A is 1 0 11 00 1 00 1 and a space.
        [InlineData("NW-7", "123", "モジュラス 16", "A1239B", "1020010010,", 0, 6)]
        public void Digits_and_check_digit(string type, string text, string cdmode, string drawText, string start, int length, int characters)
        {
            string digit = CalcDigitUtil.getBarcodeDigit(text, type, cdmode, "A", "B");

            Assert.Equal(drawText, CalcDigitUtil.getDrawText());
            Assert.StartsWith(start, digit);
            if (length > 0) Assert.Equal(length, digit.Length);
            Assert.Equal(characters, digit.Split(',').Length - 1);
        }

        [Theory]
        // Start C, 12 34 56; check (105 + 12 + 2*34 + 3*56) % 103 = 44; stop.
        [InlineData("123456", "C", "11010011100 10110011100 10001011000 11100010110 10001101110 1100011101011")]
        // Start A, 'A' 33, TAB 73, 'B' 34; check 384 % 103 = 75.
        [InlineData("A\tB", "A", "11010000100 10100011000 10000110100 10001011000 11000010010 1100011101011")]
        // Start B, 'A' 33, 'b' 66; check 269 % 103 = 63.
        [InlineData("Ab", "B", "11010010000 10100011000 10010000110 10100110000 1100011101011")]
        // Auto: start C, 12 34, Code B 100, '5' 21; check 569 % 103 = 54.
        [InlineData("12345", "Auto", "11010011100 10110011100 10001011000 10111101110 11011100100 11101011000 1100011101011")]
        // Auto: start B, 'x' 88, Shift 98, TAB 73, 'y' 89; check 963 % 103 = 36.
        [InlineData("x\ty", "Auto", "11010010000 11110010010 11110100010 10000110100 11011011110 10110001000 1100011101011")]
        public void Code128_digits_and_check_symbol(string text, string sc, string expected)
        {
            Assert.Equal(expected.Replace(" ", ""), CalcDigitUtil.getBarcodeDigit(text, "CODE128", "モジュラス 103", sc));
            Assert.Equal(text, CalcDigitUtil.getDrawText());
        }

        [Fact]
        public void Graphic_draws_the_code128_modules()
        {
            // Start B, 'A' 33, Code C 99, 12, 34; check (104 + 33 + 2*99 + 3*12 + 4*34) % 103 = 95.
            string expected = ("11010010000 10100011000 10111011110 10110011100 10001011000 10111101000 1100011101011").Replace(" ", "");
            string modules;

            Bitmap bmp = Draw("CODE128", "A1234", "Auto", "モジュラス 103", out modules);

            Assert.Equal(expected, modules);
            Assert.Equal((10 + expected.Length + 10) * 10, bmp.Width);
            int y = bmp.Height / 4;
            for (int i = -10; i < expected.Length + 10; i++)
            {
                bool black = bmp.GetPixel((10 + i) * 10 + 5, y).GetBrightness() < 0.5f;
                Assert.True(black == (i >= 0 && i < expected.Length && expected[i] == '1'), "module " + i);
            }
        }

        [Fact]
        public void A_code128_drawn_again_at_twice_its_width_keeps_a_quiet_zone_of_ten_modules()
        {
            // As ItiBarCode draws a barcode made 2 pixels a module after its frame is widened to
            // twice the 99 modules: no value change, so the module width is fitted to the frame.
            string expected = ("11010010000 10100011000 10111011110 10110011100 10001011000 10111101000 1100011101011").Replace(" ", "");
            Barcode_Ext bar = new Barcode_Ext();
            bar.m_enumUnit = Barcode.ItiUnit.Pixel;
            bar._strCodeType = "CODE128";
            bar._strCodeText = "A1234";
            bar.startCharacter = "Auto";
            bar.checkDigit = "モジュラス 103";
            bar._bShowText = false;
            bar.SetNarrowBarWidth(2);
            bar._bValueChaged = false;
            bar._fWidth = (10 + expected.Length + 10) * 4;
            bar._fHeight = 100;

            Bitmap bmp = bar.GetGraphic();

            // Each module is now 4 pixels, 20 bitmap pixels wide.
            Assert.Equal((10 + expected.Length + 10) * 20, bmp.Width);
            int y = bmp.Height / 4;
            for (int i = -10; i < expected.Length + 10; i++)
            {
                bool black = bmp.GetPixel((10 + i) * 20 + 10, y).GetBrightness() < 0.5f;
                Assert.True(black == (i >= 0 && i < expected.Length && expected[i] == '1'), "module " + i);
            }
        }

        [Theory]
        [InlineData("JAN13", "4901234567890", "A", "なし")]
        [InlineData("JAN13", "ABCDEFGHIJKL", "A", "モジュラス 10 ウェイト 3")]
        [InlineData("CODE39", "AB*C", "*", "なし")]
        [InlineData("NW-7", "1A2", "A", "なし")]
        [InlineData("CODE128", "12a4", "C", "モジュラス 103")]
        [InlineData("CODE128", "123", "C", "モジュラス 103")]
        [InlineData("CODE128", "ab", "A", "モジュラス 103")]
        [InlineData("CODE128", "コード", "Auto", "モジュラス 103")]
        public void Bad_input_draws_the_error_message(string type, string text, string sc, string cdmode)
        {
            string modules;

            Bitmap bmp = Draw(type, text, sc, cdmode, out modules);

            Assert.Equal("", modules);
            // nullThrows: a message bitmap 15 x 3 times 1.5 the 25-point font size.
            Assert.Equal(new Size(562, 112), bmp.Size);
        }
    }
}
