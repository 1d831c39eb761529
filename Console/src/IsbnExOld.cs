/// <summary>
/// Checks that a value is a valid ISBN-10. Hyphens are stripped in place from a copy of the
/// string's characters, then exactly ten characters must remain and pass a weighted mod-11
/// checksum. A null value counts as valid, an empty string as invalid.
/// </summary>
public static class IsbnExOld
{
    public static unsafe bool IsValid(object value)
    {
        if (value == null)
        {
            return true;
        }

        // Any non-string value throws here.
        string val = (string)value;

        if (!string.IsNullOrEmpty(val))
        {
            long length = 0;
            char[] isbn = val.ToCharArray();

            //remove hyphens
            fixed (char* isbnPointer = isbn)
            {
                char* endPointer = isbnPointer + isbn.Length;
                char* iPointer = isbnPointer;
                char* jPointer = isbnPointer;
                // The write pointer trails the read pointer, copying only non-hyphen characters
                // forward; a NUL character also ends the scan.
                while (iPointer < endPointer && *iPointer != '\0')
                {
                    if (*iPointer == '-')
                    {
                        iPointer = iPointer + 1;
                        continue;
                    }
                    else
                    {
                        *jPointer = *iPointer;
                        jPointer = jPointer + 1;
                        iPointer = iPointer + 1;
                        length = length + 1;
                    }
                }
                if (jPointer < endPointer)
                {
                    *jPointer = '\0';
                }
            }

            return length == 10 && IsValidIsbn10(isbn);
        }
        return false;
    }

    private static bool IsValidIsbn10(char[] isbn)
    {
        int sum = 0;
        int number;
        char digit;

        // For 0306406152 the weights 1 to 9 give 145, and 145 mod 11 is 2, matching the last
        // digit; X stands for a remainder of 10.
        for (int i = 0; i < 9; i++)
        {
            digit = isbn[i]; //already checked for null
            if (Utils.Utils.TryParse(digit, out number))
            {
                sum += (i + 1) * number;
            }
            else
            {
                return false;
            }
        }

        int rest = sum % 11;
        char lastDigit = isbn[9]; //already checked for null

        if (lastDigit == 'X')
        {
            return rest == 10;
        }
        else
        {
            return Utils.Utils.TryParse(lastDigit, out number) && rest == number;
        }
    }
}
