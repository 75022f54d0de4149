/*
 * Holds program-wide state: a shared list of forms and a debug sink that writes category-tagged
 * lines to the console.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Obsalin
{
    public static class App
    {
        /// <summary>Open forms whose texts come from FormTexts.</summary>
        public static readonly List<Form> TranslateForms = new List<Form>();

        public static void Debug(string message, string category)
        {
            Console.WriteLine($"[{category}] {message}");
        }
    }
}
