using AngleSharp.Dom;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.WinForms;
using Obsalin.Shared;
using Newtonsoft.Json;
using SunnyUI;
using SunnyUI.Common;
using System.Windows.Forms;
using Z.ExtensionMethods;

namespace Obsalin
{
    public partial class FrmAllanunciosComCo : FrmWithCallBack
    {
    }
}
