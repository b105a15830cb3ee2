namespace RTR322monitor.CommonUty
{
    public static class MyValidation
    {
        /// <summary>True when the text is a number.</summary>
        public static bool IsNumeric(string text)
        {
            double value;
            return double.TryParse(text, out value);
        }
    }
}
