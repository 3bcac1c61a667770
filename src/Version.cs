namespace NewInfoCenterApp
{
    /* Program version, written at the top of each log */
    class Version
    {
        public const string VERSION_STRING = Constants.APPNAME + " Version 1.0";
    }
}
