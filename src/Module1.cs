/*
 * SERT builds a string by XOR-ing each character with n and keeping the low 16 bits; it returns
 * null when called from another assembly.
 */
using System.Text;
using System.Reflection;

internal class Module1
{
    public static string SERT(string e, int n)
    {
        if (Assembly.GetExecutingAssembly().FullName != Assembly.GetCallingAssembly().FullName)
        {
            return null;
        }
        StringBuilder stringBuilder = new StringBuilder();
        string text = e;
        for (int i = 0; i < text.Length; i++)
        {
            char c = text[i];
            stringBuilder.Append((char)(c ^ n));
        }
        return stringBuilder.ToString();
    }
}
