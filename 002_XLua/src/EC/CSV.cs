namespace EC
{
    /// <summary>
    /// Config tables read from CSV, by table id (JsonDB's getters pass 62 to 118) and row key. The
    /// getters ask here only when GameConfigManager.Sington_GetConfigByServer is false. This build
    /// ships its tables in the config bundle only (JsonDB.Init), so no CSV table is held here.
    /// </summary>
    public static class CSV
    {
        /// <summary>
        /// The row of table tableId under key; null, since no CSV table is held.
        /// </summary>
        public static object SearchData(int tableId, int key)
        {
            return null;
        }
    }
}
