namespace Form_MAIN.Src.View.TCC_UI
{
    /// <summary>The TCC page in Simplified Chinese (language 2).</summary>
    public class TCC_UI_CN : TCC_UI
    {
        public TCC_UI_CN() : base(2)
        {
        }
    }
}
