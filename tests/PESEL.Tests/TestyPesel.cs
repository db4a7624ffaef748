/*
 * Tests ModelWidokuPesel's starting texts and which strings its DodajKwotę command accepts. They
 * then check the number, sex and date that ModelPesel reports after WprowadzPesel, for valid and
 * invalid numbers.
 */
using PESEL.ModelWidoku;
using Xunit;

namespace PESEL.Tests
{
    public class TestyPesel
    {
        [Fact]
        public void SprawdzeniePokazujeNumerPłećIDatę()
        {
            ModelWidokuPesel modelWidoku = new ModelWidokuPesel();
            Assert.Equal("brak danych", modelWidoku.Pesel);
            Assert.Equal("brak danych", modelWidoku.Płeć);
            Assert.Equal("brak danych", modelWidoku.Data);

            Assert.False(modelWidoku.DodajKwotę.CanExecute(""));
            Assert.False(modelWidoku.DodajKwotę.CanExecute("abcdefghijk"));
            Assert.False(modelWidoku.DodajKwotę.CanExecute("4405140145"));
            Assert.False(modelWidoku.DodajKwotę.CanExecute("-4405140142"));
            Assert.False(modelWidoku.DodajKwotę.CanExecute(" 4405140142"));
            // Of these inputs only the eleven-digit one passes; the empty, letter, ten-digit,
            // signed and space-led strings are refused.
            Assert.True(modelWidoku.DodajKwotę.CanExecute("44051401458"));

            // The command's execute lambda does the same; it can't run here, as it names MessageBox.
            ModelPesel.ModelPesel pesel = new ModelPesel.ModelPesel("brak danych");
            pesel.WprowadzPesel("44051401458", "dane");
            Assert.Equal("44051401458", pesel.PodajPesel());
            // Digits 44 05 14 give 14 Maj 1944; the odd tenth digit, 5, gives "mężczyzna".
            Assert.Equal("mężczyzna", pesel.JakaPłeć());
            Assert.Equal("14 Maj 1944", pesel.Data());

            // Only the check digit changes, yet all three answers switch to the error texts.
            pesel.WprowadzPesel("44051401459", "dane");
            Assert.Equal("niepoprawny pesel", pesel.PodajPesel());
            Assert.Equal("brak informacji", pesel.JakaPłeć());
            Assert.Equal("brak informacji", pesel.Data());
        }

        /// <summary>
        /// The month digits carry the century: 31 gives November 2002, 82 February 1899, 52
        /// December 2101, and month 13 gives "błąd!".
        /// </summary>
        [Theory]
        [InlineData("02311512348", "15 Listopad 2002")]
        [InlineData("99821512344", "15 Luty 1899")]
        [InlineData("01522812362", "28 Grudzień 2101")]
        [InlineData("01130111141", "01 błąd! 1901")]
        public void DataZależyOdStuleciaIMiesiąca(string numer, string data)
        {
            ModelPesel.ModelPesel pesel = new ModelPesel.ModelPesel("brak danych");
            pesel.WprowadzPesel(numer, "dane");
            Assert.Equal(data, pesel.Data());
            // Every case has an even tenth digit (4, 4, 6, 4).
            Assert.Equal("kobieta", pesel.JakaPłeć());
        }
    }
}
