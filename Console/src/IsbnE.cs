public static class IsbnE {
    public static unsafe bool IsValid(object value) {
        if (value == null)
            return true;

        // A value that is not a string throws InvalidCastException.
        var s = (string)value;
        if (string.IsNullOrEmpty(s))
            return false;

        // skip dashes but make sure our isbn only contains valid characters (ascii digits and X)
        var length = 0L;
        var isbn = s.ToCharArray();
        // The copy from ToCharArray is compacted in place, so the caller's string is never
        // changed.
        fixed (char* pch = isbn) {
            // mutate the character array
            var read = pch;
            var write = pch;
            var end = pch + isbn.Length;
            while (read < end && *read != '\0') {
                if (*read == '-') {
                    read += 1;
                    continue;
                } else {
                    *write = *read;
                    write += 1;
                    read += 1;
                    // keep track of the number of valid characters we see
                    ++length;
                }
            }
            // this terminates the string.
            if (write < end)
                *write = '\0';
        }
        // Dashes are not counted, so "0-306-40615-2" has length 10. The scan also stops at the
        // first embedded '\0'.
        return (length == 10 && IsValidIsbn10(isbn));
    }

    static bool IsValidIsbn10(char[] isbn) {
        int sum = 0;
        for (int i = 0; i < 9; i++) {
            char ch = isbn [i];
            int digit;
            if (Utils.Utils.TryParse(ch, out digit)) {
                sum += (i + 1) * digit;
            } else {
                return false;
            }
        }
        // Weights run 1 to 9. For 030640615 the sum is 145, and 145 % 11 = 2, which matches the
        // check digit 2.
        var remainder = sum % 11;
        var check = isbn [9];
        // Only an uppercase X stands for a remainder of 10.
        if (check == 'X')
            return remainder == 10;
        int parsedCheck;
        return (Utils.Utils.TryParse(check, out parsedCheck) && remainder == parsedCheck);
    }
}
