using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows what the crate the player just opened gave. It sits on the object tagged "HookPickups",
/// where TreasureItem finds it.
/// </summary>
public class HookLootMsgs : MonoBehaviour
{
    public Text MsgText;

    public void Showtreasurechestmsg()
    {
        MsgText.text = "找到宝箱！+5000 金币";
    }

    public void Showcoinpotmsg()
    {
        MsgText.text = "找到金币罐！+1000 金币";
    }

    public void Showshotgunmsg()
    {
        MsgText.text = "找到霰弹枪和 2 盒霰弹枪子弹";
    }

    public void Showcrossbowmsg()
    {
        MsgText.text = "找到弩和 2 捆箭";
    }

    public void Showsmgmsg()
    {
        MsgText.text = "找到冲锋枪和 2 盒冲锋枪子弹";
    }

    public void Showc4cratemsg()
    {
        MsgText.text = "找到 5 个 C4 炸药";
    }

    public void Showgrenadecratemsg()
    {
        MsgText.text = "找到 5 枚手榴弹";
    }

    public void Showbottlebombcratemsg()
    {
        MsgText.text = "找到 5 个燃烧瓶";
    }

    public void Showmedicalcratemsg()
    {
        MsgText.text = "找到 5 个医疗包";
    }

    public void Showammocratemsg()
    {
        MsgText.text = "找到 5 盒霰弹枪子弹和 5 盒冲锋枪子弹";
    }
}
