/*
 * Builds barcode text and checks barcode input through static methods that share no state. EAN13
 * fits digit strings of up to 13 characters to 12 digits, appends a weighted modulo-10 check
 * digit, keeps the first digit as is and maps the others to letters whose offset depends on
 * position and, for indexes 2 to 6, on the first digit. Code128 adds a modulo-103 check character
 * between fixed leading and trailing characters, and Code39 wraps text in asterisks. BarcodeValid
 * picks a character rule by type number, handing two of its three rules to StringTools.
 * GetCheckSum computes the EAN check digit on its own, and ToNumberStringDouble sends a value's
 * magnitude through Utils formatting and parses it back.
 */
using ValdaLor.Code;
using System;
using System.Diagnostics;
using System.Text.RegularExpressions;

namespace ValdaLor.Classes
{
    public class Numeral
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string EAN13(string chaine)
        {
            // A 12-character input loses its last character once the zero is prefixed, so
            // 123456789012 becomes 012345678901. Inputs longer than 13 are not cut.
            int i, w, somme;
            string chaineBarre;
            bool useSetA;
            // Code-barres 13 caractères suffisants
            if (chaine.Length == 13)
                chaine = chaine.Substring(0, 12);
            // code-barres 12 caractères, ajout du zéro prefixe pour arriver à 13 caractères
            else if (chaine.Length == 12)
                chaine = "0" + chaine.Substring(0, 11);
            // Code-barres 8 caractères non convertible ean13
            else if (chaine.Length == 8)
                chaine = "00000" + chaine.Substring(0, 7);
            // Code-barres de moins de 12 caractères complété par des zéros
            else if (chaine.Length < 12)
                for (int padCount = 12 - chaine.Length, k = 0; k < padCount; k++)
                    chaine = "0" + chaine;
            // Construction code-barre ean13

            // Calcul de somme : caractéres de rang impair  
            // (sommes des caractères de poids impairs  ) * 3 et ajout des caractères de poids pairs  
            somme = 0; chaineBarre = "";
            // Odd indexes 1 to 11 weigh 3 and even indexes 0 to 10 weigh 1. For 400638133393 the
            // odd digits sum to 23, giving 69, and the even digits add 20, for 89. The check digit
            // is then (10 - 9) % 10 = 1.
            for (i = 1; i < 12; i += 2)
            {
                // Debug calls run only in builds that define DEBUG.
                Debug.WriteLine(chaine.Substring(i, 1));
                // Any non-digit character makes Convert.ToInt32 throw a FormatException, so the
                // text must be all digits up to index 11.
                somme += Convert.ToInt32(chaine.Substring(i, 1));

            }
            somme *= 3;
            for (i = 0; i < 12; i += 2)
            {
                somme += Convert.ToInt32(chaine.Substring(i, 1));

            }
            // modulo 10
            chaine += ((10 - (somme % 10)) % 10).ToString();

            // Le premier caractère est enregistré directement       
            chaineBarre = chaine.Substring(0, 1) + ((char)(65 + Convert.ToInt32(chaine.Substring(1, 1)))).ToString();

            // Le premier caractère du code barre est traduit en fonction du premier chiffre du nombre  
            w = Convert.ToInt32(chaine.Substring(0, 1));

            // Les chiffres codés A sont ajoutés      
            for (int j = 2; j <= 6; j++)
            {
                // The first digit w alone decides whether each of indexes 2 to 6 uses offset 65
                // ('A' to 'J') or 75 ('K' to 'T'). For w = 0 all five use 65, and for w = 4 the
                // pattern is K, A, A, K, K. The digit at index 1 always uses 65.
                useSetA = false;
                switch (j)
                {
                    case 2:
                        if ((w >= 0) && (w <= 3)) useSetA = true;
                        break;
                    case 3:
                        if (w == 0 || w == 4 || w == 7 || w == 8) useSetA = true;
                        break;
                    case 4:
                        if (w == 0 || w == 1 || w == 4 || w == 5 || w == 9) useSetA = true;
                        break;
                    case 5:
                        if (w == 0 || w == 2 || w == 5 || w == 6 || w == 7) useSetA = true;
                        break;
                    case 6:
                        if (w == 0 || w == 3 || w == 6 || w == 8 || w == 9) useSetA = true;
                        break;

                }
                if (useSetA)
                    chaineBarre += ((char)(65 + Convert.ToInt32(chaine.Substring(j, 1)))).ToString();
                else
                    chaineBarre += ((char)(75 + Convert.ToInt32(chaine.Substring(j, 1)))).ToString();

            }

            // Ajout du délimiteur du caractère central  
            chaineBarre += "*";

            // Les chiffres codés C sont ajoutés   
            for (int j = 7; j <= 12; j++)
            {
                // Indexes 7 to 12, which include the appended check digit, map to lower-case 'a'
                // to 'j' as 97 plus the digit.
                chaineBarre += ((char)(97 + Convert.ToInt32(chaine.Substring(j, 1)))).ToString();
            }

            // Ajout du délimiteur 
            chaineBarre += "*";

            // Envoi du code-barres
            return chaineBarre;

        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool BarcodeValid(int barcodeType, string barcode)
        {
            // Type numbers not listed in the switch leave ret false, so unknown types are
            // rejected.
            bool ret = false;

            switch (barcodeType)
            {
                case 0:
                case 1:
                    // The pattern also matches the empty string, so an empty barcode passes for
                    // types 0 and 1. Thirteen digits is the longest accepted.
                    if (Regex.IsMatch(barcode, "^[0-9]*$") && barcode.Length < 14)
                    {
                        ret = true;
                    }
                    break;
                case 2:
                case 3:
                    // Types 2 and 3 accept text whose characters are all at or below U+007F. Types
                    // 4 and 5 accept only the Code 39 set.
                    if (StringTools.CodeASCII(barcode))
                    {
                        ret = true;
                    }
                    break;
                case 4:
                case 5:
                    if (StringTools.Code39(barcode))
                    {
                        ret = true;
                    }
                    break;
            }
            return ret;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static int GetCheckSum(String eanCode)
        {
            // Any length other than 12 returns 0 without computing anything.
            if (eanCode.Length != 12)
                return 0;
            double checksum = 0.0;
            for (int i = 0; i < eanCode.Length; i++)
            {
                int c = Convert.ToInt32(eanCode[i].ToString());
                // Even indexes weigh 1 and odd indexes 3, the same weighting EAN13 uses.
                if (i % 2 == 0)
                {
                    checksum += c;
                }
                else
                {
                    checksum += 3 * c;
                }
            }
            // Rounding the sum up to the next multiple of 10 and subtracting gives the check
            // digit. A sum of 89 gives 90 - 89 = 1, and a sum already divisible by 10 gives 0.
            return (int)(Math.Ceiling(checksum / 10) * 10 - checksum);
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static String Code128(String x)
        {
            int x1, i, x3;
            int checkSum = 0;
            // Supplies the check character for check values 95 to 102, indexed by value - 95.
            char[] cc = new char[] { 'Ã', 'Ä', 'Å', 'Æ', 'Ç', 'È', 'É', 'Ê' };

            int[] j = new int[x.Length + 3];
            int aTamanho = x.Length;
            j[0] = 104;
            // The weighted sum starts at 104, the same value stored first in j.
            checkSum = 104;

            for (i = 0; i < aTamanho; i++)
            {
                // Each character adds its code minus 32, multiplied by its 1-based position.
                j[i + 1] = (int)(x[i]) - 32;
                x3 = (i + 1);
                checkSum = checkSum + (x3) * j[i + 1];
            }



            // After the loop i equals x.Length, so these slots come right after the last data
            // value.
            j[i + 1] = checkSum % 103;
            j[i + 2] = 106;
            char charBase = (char)j[i + 1];

            char charPonto;
            // Check values up to 94 become the character 32 higher. For "A", 104 + 1 * 33 = 137
            // and 137 % 103 = 34, so the check character is 'B'.
            if (charBase > 94)
            {
                charPonto = cc[charBase - 95];
            }
            else
            {
                charPonto = (char)(charBase + 32);
            }

            // The input is returned unchanged, with the check character just before the trailing
            // character.
            return 'Ì' + x + charPonto + 'Î';

        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static String Code39(String barcode)
        {
            // Characters are not checked here; BarcodeValid with type 4 or 5 tests the Code 39 set
            // separately.
            return "*" + barcode + "*";
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static double ToNumberStringDouble(double value, bool money)
        {
            // Commas are removed before double.Parse, which reads the text using the current
            // culture.
            if (value >= 0) return double.Parse(Utils.ToNumberStringList(value, money).Replace(",", ""));
            else
            {
                // A negative value is formatted as its magnitude and negated after parsing, so the
                // formatter only ever receives non-negative values.
                value *= -1;
                return double.Parse(Utils.ToNumberStringList(value, money).Replace(",", "")) * -1;
            }
        }
    }
}
