/*
 * Holds one PESEL number and derives its birth date and sex from its digits. The object starts
 * with the status text "brak danych" in dane. WprowadzPesel must run before the digits can be
 * used: it stores the string, splits it into the cyfry array, and replaces dane with "niepoprawny
 * pesel" when the check digit disagrees. PodajPesel, Data and JakaPłeć test dane first and return
 * a status-based message on either of these two texts, so results built from the digits appear
 * only while dane holds neither.
 */
using System;

namespace PESEL.ModelPesel
{
    public class ModelPesel
    {
        /// <summary>
        /// Numeric value of each character of pesel, filled by WprowadzPesel and null until then;
        /// index 3 feeds the month name, 9 the sex and 10 the check digit.
        /// </summary>
        public double[] cyfry;

        private string _pesel;

        public string pesel
        {
            get { return _pesel; }
            set { _pesel = value;  }
        }

        private int _limit;

        public int limit
        {
            get { return _limit; }
            private set { _limit = value; }
        }

        private string _dane;

        public string dane
        {
            get { return _dane; }
            set { this._dane = value;}
        }

        /// <summary>
        /// The view model passes "brak danych", so every getter reports missing data until
        /// WprowadzPesel runs.
        /// </summary>
        public ModelPesel(string dane)
        {
            this.dane = dane;
        }

        /// <summary>
        /// Only the length is tested here; digit-only content is checked by the decimal parse in
        /// the view model.
        /// </summary>
        public bool CzyPeselJestPoprawny(string s)
        {
            return s.Length == 11;
        }

        public string PodajPesel()
        {
            // On either status text, that text is shown instead of the number.
            if ( dane == "brak danych" || dane == "niepoprawny pesel")
                return dane;
            else return pesel;
        }

        /// <summary>
        /// Maps the month's units digit when the month's tens digit is 0: 1 gives Styczeń up to 9
        /// Wrzesień; 0 or any other value gives "błąd!".
        /// </summary>
        private string WykryjMiesiąc(double data)
        {
            switch (Convert.ToInt32(data))
            {
                case 1:
                    return "Styczeń";
                case 2:
                    return "Luty";
                case 3:
                    return "Marzec";
                case 4:
                    return "Kwiecień";
                case 5:
                    return "Maj";
                case 6:
                    return "Czerwiec";
                case 7:
                    return "Lipiec";
                case 8:
                    return "Sierpień";
                case 9:
                    return "Wrzesień";
                default:
                    return "błąd!";                                    
            }
        }

        /// <summary>
        /// Maps the units digit for months 10–12, used when the third PESEL character is odd: 0
        /// Październik, 1 Listopad, 2 Grudzień, anything else "błąd!".
        /// </summary>
        private string WykryjMiesiąc2(double data)
        {
            switch (Convert.ToInt32(data))
            {
                case 0:
                    return "Październik";
                case 1:
                    return "Listopad";
                case 2:
                    return "Grudzień";
                default:
                    return "błąd!";
            }
        }              

        public string Data()
        {
            if (dane == "brak danych")
                return dane;
            else if (dane == "niepoprawny pesel")
                return "brak informacji";

            // The third character carries both the month's tens digit (odd means months 10–12) and
            // the century: 0/1 give 19xx, 2/3 20xx, 4/5 21xx, 6/7 22xx, 8/9 18xx. The result is
            // day, month name, then four-digit year; e.g. "44051401359" has '0' and cyfry[3] = 5,
            // giving "14 Maj 1944".
            switch (pesel[2])
            {
                case '0':
                    return "" + pesel[4] + pesel[5] + " " + WykryjMiesiąc(cyfry[3]) + " " + "19" + pesel[0] + pesel[1];
                      
                case '1':
                    return "" + pesel[4] + pesel[5] + " " + WykryjMiesiąc2(cyfry[3]) + " " + "19" + pesel[0] + pesel[1];
                      
                case '2':
                    return "" + pesel[4] + pesel[5] + " " + WykryjMiesiąc(cyfry[3]) + " " + "20" + pesel[0] + pesel[1];
                      
                case '3':
                    return "" + pesel[4] + pesel[5] + " " + WykryjMiesiąc2(cyfry[3]) + " " + "20" + pesel[0] + pesel[1];
                      
                case '4':
                    return "" + pesel[4] + pesel[5] + " " + WykryjMiesiąc(cyfry[3]) + " " + "21" + pesel[0] + pesel[1];
                      
                case '5':
                    return "" + pesel[4] + pesel[5] + " " + WykryjMiesiąc2(cyfry[3]) + " " + "21" + pesel[0] + pesel[1];
                      
                case '6':
                    return "" + pesel[4] + pesel[5] + " " + WykryjMiesiąc(cyfry[3]) + " " + "22" + pesel[0] + pesel[1];
                      
                case '7':
                    return "" + pesel[4] + pesel[5] + " " + WykryjMiesiąc2(cyfry[3]) + " " + "22" + pesel[0] + pesel[1];
                      
                case '8':
                    return "" + pesel[4] + pesel[5] + " " + WykryjMiesiąc(cyfry[3]) + " " + "18" + pesel[0] + pesel[1];
                      
                case '9':
                    return "" + pesel[4] + pesel[5] + " " + WykryjMiesiąc2(cyfry[3]) + " " + "18" + pesel[0] + pesel[1];
                      
                default:
                    return "błąd!";
            }
        }

        public string JakaPłeć()
        {
            if (dane == "brak danych")
                return dane;
            else if (dane == "niepoprawny pesel")
                return "brak informacji";

            // The tenth digit's parity decides: even gives kobieta, odd mężczyzna; for
            // "44051401359" it is 5, so mężczyzna.
            if (cyfry[9] % 2 == 0) return "kobieta";
            else return "mężczyzna";
        }

        public void WprowadzPesel(string pesel, string dane)
        {
            // pesel and dane are stored before validation, so an invalid number is still kept but
            // hidden behind the "niepoprawny pesel" status.
            this.pesel = pesel;
            this.dane = dane;
            // Input needs at least 11 characters because indexes up to 10 are read below; shorter
            // input throws IndexOutOfRangeException, which the view model's catch shows in a
            // message box.
            this.cyfry = new double[pesel.Length];

            for (int i = 0; i < pesel.Length; i++)
            {
                cyfry[i] = char.GetNumericValue(pesel, i);
            }

            // Weights 1, 3, 7, 9 repeat over the first ten digits; for "44051401359" the sum is
            // 4+12+0+45+1+12+0+9+3+15 = 101.
            double ostatniaLiczbaZWyliczenia = 1 * cyfry[0] + 3 * cyfry[1] + 7 * cyfry[2] + 9 * cyfry[3] + 1 * cyfry[4]
                                             + 3 * cyfry[5] + 7 * cyfry[6] + 9 * cyfry[7] + 1 * cyfry[8] + 3 * cyfry[9];
            // The cast applies before %, so a sum of 101 gives mod 1.
            int mod = (int)ostatniaLiczbaZWyliczenia%10;

            // The expected check digit is (10 − mod) % 10, which maps mod 0 to 0; here it is 9,
            // matching the last digit, so dane keeps the caller's value.
            if ((10-mod) % 10 != (int)cyfry[10]) this.dane = "niepoprawny pesel";
       
        }


        
    }
}
