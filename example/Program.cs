// Plays the engine's part in the final training scene.
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// Builds the final scene by hand: the first argument becomes the player's name, and the rest mark
// answers as used. Loading comes first because it empties the object list. After every Start runs,
// the first question is disabled, a mouse release drives one Update and OnGUI on the certificate,
// and each dropdown's range and each button's state is printed.
SceneManager.LoadScene("TelaFinalCapacitacao");
PlayerPrefs.SetString("nome", args.FirstOrDefault() ?? "");
new GameObject("GameManager").AddComponent<GamemanagerScript>().botoesUsados.AddRange(args.Skip(1));
new GameObject("DropdownAnoAtual").AddComponent<Dropdown>().gameObject.AddComponent<ColocarValorAnoDropDownAumentando>();
new GameObject("DropdownAno").AddComponent<Dropdown>().gameObject.AddComponent<ColocarValoresAnoDropDownScript>();
foreach (string pergunta in new[] { "Pergunta1", "Pergunta2", "Pergunta3" })
{
	GameObject botao = new(pergunta);
	botao.AddComponent<Button>();
	botao.AddComponent<BotaoDestruirScript>().textinho = pergunta;
	botao.AddComponent<BotaoPerguntaDestruir>();
}
ScreenCapture captura = new GameObject("Certificado").AddComponent<ScreenCapture>();
captura.textPrint = new GameObject("TextPrint");
captura.ButtonBack = new GameObject("ButtonBack");
GameObject.scene.ForEach(o => o.SendMessage("Start"));
GameObject.Find("Pergunta1").SendMessage("DesabilitarEsseBotao");
// Lets GetKeyUp(KeyCode.Mouse0) return true in the Update that follows.
Input.keyUp = KeyCode.Mouse0;
captura.gameObject.SendMessage("Update");
captura.gameObject.SendMessage("OnGUI");
foreach (GameObject o in GameObject.scene)
{
	if (o.GetComponent<Dropdown>() is Dropdown d)
		Console.WriteLine($"{o.name}: {d.options.Count} options, {d.options[0].text} to {d.options[^1].text}");
	if (o.GetComponent<Button>() is Button b)
		Console.WriteLine($"{o.name}: {(b.interactable ? "on" : "off")}");
}
