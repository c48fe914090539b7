namespace torrovo
{
    /// <summary>
    /// The calibration save, written to and read from "RV Save.sav" with XmlSerializer.
    /// </summary>
    public struct SaveGameData
    {
        public float SS1;
        public float SS2;
        public int T1001;
    }
}
