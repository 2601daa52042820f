/*
 * Holds a text, its segments, and whether it starts on a match.
 */
using System.Collections.Generic;

namespace ValdaLor.Controls;

public class StringMatch
{
	public string Text { get; internal set; }

	public List<string> Segments { get; internal set; }

	public bool StartsOnMatch { get; internal set; }
}
