/*
 * Standalone two-line prompt ending in a choice. The first line shows at once, and the Space press
 * that shows the second line also reveals child buttons 6 and 7. Accept records the choice on
 * GeneralCtrl and loads VedioScene3. Reject records it and hands control back through
 * CameraAuthority and UICheck. Both then destroy the prompt.
 */
using UnityEngine;
using UnityEngine.UI;
using Input = UnityEngine.Input;
using UnityEngine.SceneManagement;
public class CrumblevUI : MonoBehaviour
{
    public MsgBoxControl msgbox;
    public GeneralCtrl generalctrl;
    private Say[] texts;
    private int index;
    void Start()
    {
        texts = new Say[]{
            new Say(){person = 1, content = "这是前座的请假条。\n有玲玲老师的签名，可以通过门卫。\n或许我可以利用它逃离这里...哪怕只是一晚上也好", },
            new Say(){person = 0, content = "选择接受这张请假条吗?", },
        };
    }

    // Update is called once per frame
    void Update()
    {
        if(index == 0){//第一句话是无法直接通过点击的方式生成
            msgbox.ShowText(texts[index].content);
            index++;
        }else if (index < texts.Length)
        {
            if (Input.GetKeyDown(KeyCode.Space))
            {
                Debug.Log("enter" + index.ToString());
                msgbox.ShowText(texts[index].content);
                index++;
                // Runs only once, because index then equals texts.Length and this branch is
                // skipped, so each listener is added a single time.
                transform.GetChild(6).gameObject.SetActive(true); //accept button
                transform.GetChild(6).GetComponent<Button>().onClick.AddListener(Accept);
                transform.GetChild(7).gameObject.SetActive(true);
                transform.GetChild(7).GetComponent<Button>().onClick.AddListener(Reject);
            }
        } 
    }
    void Accept()
    {
        generalctrl.ifaccept = true;
        SceneManager.LoadScene("VedioScene3");
        Destroy(gameObject);
    }
    void Reject()
    {
        generalctrl.ifaccept = false;
        CameraAuthority.flag = true;
        UICheck.noUIActive = true;
        Destroy(gameObject);
    }
}
