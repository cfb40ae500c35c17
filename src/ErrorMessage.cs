namespace Data_Worker
{
    /// <summary>
    /// The text and the display time of the Message window. Import.Move_File* set them before
    /// they show the window, and Message_Load reads them.
    /// </summary>
    class ErrorMessage
    {
        private static string Error;
        private static int Interval;

        public static string error
        {
            get { return Error; }
            set { Error = value; }
        }

        public static int Interval1
        {
            get { return Interval; }
            set { Interval = value; }
        }
    }
}
