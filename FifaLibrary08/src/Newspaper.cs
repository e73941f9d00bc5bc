namespace FifaLibrary08 {
    using System.Drawing;

    /// <summary>
    /// Reads newspaper pictures by country from one shared .big file. Each country has a wide and a
    /// small image at fixed indices.
    /// </summary>
    public class Newspaper {
        public enum ENewspaperCountry {
            England = 0,
            Geramny = 1,
            Spain = 2,
            France = 3,
            Italy = 4,
            Other = 5,
        }

        #region Static Methods

        private ENewspaperCountry m_NewspaperCountry;

        // Returns a string containing the name of the big file holding the newspapers
        private static string GetNewspaperBigFileName() {
            return @"data/gui/career/304_news.big";
        }

        /// <summary>
        /// The indices are image positions inside 304_news.big and do not follow enum order. A
        /// value outside the enum falls back to 5, the same image as Other.
        /// </summary>
        private static int GetWideNewspaperPictureIndex(ENewspaperCountry newspaperCountry) {
            switch (newspaperCountry) {
                case ENewspaperCountry.England: return 18;
                case ENewspaperCountry.Geramny: return 1;
                case ENewspaperCountry.France: return 3;
                case ENewspaperCountry.Spain: return 2;
                case ENewspaperCountry.Italy: return 13;
                case ENewspaperCountry.Other: return 5;
            }
            return 5;
        }


        /// <summary>
        /// Small pictures use separate indices. A value outside the enum falls back to 15, which no
        /// listed country uses.
        /// </summary>
        private static int GetSmallNewspaperPictureIndex(ENewspaperCountry newspaperCountry) {
            switch (newspaperCountry) {
                case ENewspaperCountry.Italy: return 6;
                case ENewspaperCountry.England: return 8;
                case ENewspaperCountry.Geramny: return 9;
                case ENewspaperCountry.Spain: return 10;
                case ENewspaperCountry.France: return 11;
                case ENewspaperCountry.Other: return 12;
            }
            return 15;
        }


        // Returns a Bitmap containing the big wide picture of the newspaper
        // Returns null if no picture is found
        public static Bitmap GetWideNewspaper(ENewspaperCountry newspaperCountry) {
            int index = GetWideNewspaperPictureIndex(newspaperCountry);

            // Both getters read the same file and differ only in the index.
            return FifaEnvironment.GetBmpFromGui(GetNewspaperBigFileName(), index);
        }

        // Returns a Bitmap containing the small picture of the newspaper
        // Returns null if no picture is found
        public static Bitmap GetSmallNewspaper(ENewspaperCountry newspaperCountry) {
            int index = GetSmallNewspaperPictureIndex(newspaperCountry);

            return FifaEnvironment.GetBmpFromGui(GetNewspaperBigFileName(), index);
        }



        #endregion Static Methods
    }
}
