namespace Form_MAIN.Src.View.TCC_UI
{
    /// <summary>The TCC page in Traditional Chinese (language 1).</summary>
    public class TCC_UI_TW : TCC_UI
    {
        public TCC_UI_TW() : base(1)
        {
        }
    }
}
