/*
 * Parses text through an IEnumerator, so the analysis advances one step each time the caller moves
 * the enumerator on.
 */
using System.Collections;

public interface IFileAnalyzer
{
	IEnumerator AnalysisFile(string text);
}
