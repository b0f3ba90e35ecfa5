namespace LittleEmpire2
{
    /// <summary>
    /// Text keys that the code names, for MultilanguageMgr.GetMutiText.
    /// </summary>
    public static class TextId
    {
        /// <summary>
        /// "Wave {0}", the one-based wave number, the key the battle screen shows its wave with.
        /// </summary>
        public const string SCORE_WAVE_ID = "text_1792";
    }
}
