/*
 * Runs the example program as the assembly's entry point with console output captured, then checks
 * the dropdown year ranges, the button states and the saved certificate image. HOME points at a
 * fresh temp folder holding Pictures, which is where each test looks for the certificate.
 */
using UnityEngine;
using Xunit;

public class QuizTests
{
	private readonly string pictures = Directory.CreateTempSubdirectory().CreateSubdirectory("Pictures").FullName;

	public QuizTests() => Environment.SetEnvironmentVariable("HOME", Path.GetDirectoryName(pictures));

	private static string Jogar(params string[] args)
	{
		StringWriter saida = new();
		Console.SetOut(saida);
		typeof(GamemanagerScript).Assembly.EntryPoint.Invoke(null, [args]);
		return saida.ToString();
	}

	[Fact]
	public void AnosDosDropdowns() => Assert.Contains("DropdownAnoAtual: 100 options, 2019 to 2118\nDropdownAno: 100 options, 2018 to 1919", Jogar());

	[Fact]
	public void PerguntaClicadaOuUsadaFicaDesligada() => Assert.Contains("Pergunta1: off\nPergunta2: off\nPergunta3: on", Jogar("Ana", "Pergunta2"));

	[Fact]
	public void CliqueNaTelaFinalSalvaOCertificadoUmaVez()
	{
		Jogar("Ana");
		Assert.Equal(new Rect(0, 0, 800, 600), GUI.lastDrawn);
		string certificado = Assert.Single(Directory.GetFiles(pictures, "QuizzSangueCertificado.pngAna*"));
		// Bytes 16 to 23 of a PNG hold the IHDR width and height: 0x320 is 800 and 0x258 is 600,
		// the stub screen size.
		Assert.Equal(new byte[] { 0, 0, 3, 32, 0, 0, 2, 88 }, File.ReadAllBytes(certificado)[16..24]);
		File.Delete(certificado);
		// A second Update, with the mouse-up key still set, must not write another file.
		GameObject.Find("Certificado").SendMessage("Update");
		Assert.Empty(Directory.GetFiles(pictures));
	}
}
