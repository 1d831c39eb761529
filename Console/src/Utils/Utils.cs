namespace Utils
{
    /// <summary>
    /// Содержит вспомогательные методы.
    /// </summary>
    public static class Utils
    {
        /// <summary>
        /// Вспомогательные методы.
        /// </summary>
        public static bool TryParse(this char c, out int val)
        {
            // Only ASCII '0' to '9' are accepted. Other Unicode digits fail, and val is set to 0.
            if (c < '0' || c > '9')
            {
                val = 0;
                return false;
            }

            // The value is the offset from '0', for example '7' - '0' = 7.
            val = c - '0';
            return true;
        }
    }
}
