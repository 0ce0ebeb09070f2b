namespace Form_MAIN.Src.View.PTM_UI
{
    /// <summary>The PTM page in Traditional Chinese.</summary>
    public class PTM_UI_TW : PTM_UI
    {
        public PTM_UI_TW() : base(1)
        {
        }
    }
}
