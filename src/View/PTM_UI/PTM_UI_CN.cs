namespace Form_MAIN.Src.View.PTM_UI
{
    /// <summary>The PTM page in Simplified Chinese.</summary>
    public class PTM_UI_CN : PTM_UI
    {
        public PTM_UI_CN() : base(2)
        {
        }
    }
}
