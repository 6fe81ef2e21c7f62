/*
 * Sets the thread culture to en-US while an instance lives and puts the saved culture back on
 * Dispose. Wrap it in a using block around calls that depend on culture.
 */
namespace SparkLiner
{
	using System;
	using System.Globalization;
	using System.Threading;


	class ExcelUILanguageHelper : System.IDisposable
	{
		System.Globalization.CultureInfo m_CurrentCulture;

		public ExcelUILanguageHelper()
		{
			this.m_CurrentCulture = System.Threading.Thread.CurrentThread.CurrentCulture;
			System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
		}

		public void Dispose()
		{
			System.Threading.Thread.CurrentThread.CurrentCulture = this.m_CurrentCulture;
		}
	}
} // namespace SparkLiner
