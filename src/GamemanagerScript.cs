/*
 * Holds answer texts already used; CheckBotao reports whether a text is among them.
 */
using System.Collections.Generic;
using UnityEngine;

public class GamemanagerScript : MonoBehaviour
{
	public int clickresp;
	public List<string> botoesUsados = new List<string>();

	public bool CheckBotao(string textinho)
	{
		return botoesUsados.Contains(textinho);
	}
}
