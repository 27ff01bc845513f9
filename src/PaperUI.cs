/// <summary>
/// When disabled, it shows its line and sets uiclose.condition so that box's next Space press opens
/// its nextscene.
/// </summary>
public class PaperUI : MoreUICtrl
{
    public UIClose2Next uiclose;
    private bool condi;
    private void Start()
    {
        text = "拿一些用来擦眼镜吧，但愿他们这次不要扔到坑里去。";
    }

    private void OnDisable()
    {
        changetext();
        uiclose.condition = true;

    }
}
