/*
 * Fills two year dropdowns, found by scene object name, with 100 years each: one counting up and
 * one counting down. It also greys out buttons, either at start when the GameManager's CheckBotao
 * accepts the button's text or when DesabilitarEsseBotao is called.
 */
using UnityEngine;
using UnityEngine.UI;

public class ColocarValorAnoDropDownAumentando : MonoBehaviour
{
    private int anoAtual = 2019;

    private void Start()
    {
        Dropdown dropAno = GameObject.Find("DropdownAnoAtual").GetComponent<Dropdown>();
        //adiciona todos os anos entre x e y
        for (int i = anoAtual; i < anoAtual + 100; i++)
        {
            dropAno.options.Add(new Dropdown.OptionData(i.ToString()));
        }
    }
}

public class ColocarValoresAnoDropDownScript : MonoBehaviour
{
    private int anoAtual = 2018;

    private void Start()
    {
        Dropdown dropAno = GameObject.Find("DropdownAno").GetComponent<Dropdown>();
        //adiciona todos os anos entre x e y
        for (int i = anoAtual; i > anoAtual - 100; i--)
        {
            dropAno.options.Add(new Dropdown.OptionData(i.ToString()));
        }
    }
}

public class BotaoDestruirScript : MonoBehaviour
{
    private GamemanagerScript gm;
    public string textinho;

    private void Start()
    {
        gm = GameObject.Find("GameManager").GetComponent<GamemanagerScript>();
        // A true result makes the button non-interactable from its first frame.
        if (gm.CheckBotao(textinho))
        {
            gameObject.GetComponent<Button>().interactable = false;
        }
    }
}

public class BotaoPerguntaDestruir : MonoBehaviour
{
    /// <summary>
    /// Only disables the button; nothing here turns it back on.
    /// </summary>
    public void DesabilitarEsseBotao()
    {
        gameObject.GetComponent<Button>().interactable = false;
    }
}
