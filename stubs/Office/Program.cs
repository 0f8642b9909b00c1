// Stand-in for Office's part in hosting the add-in: opens a document in a stand-in application, starts the
// add-in module through the Add-in Express stand-in, prints its ribbon and clicks its controls.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using AddinExpress.MSO;

namespace OfficeHost
{
    public static class Program
    {
        [STAThread]
        public static int Main(string[] args)
        {
            if (args.Length < 3)
            {
                Console.WriteLine("Usage: OfficeHost.exe <OfficeConnect.dll> <word|excel|powerpoint|visio> <document> [click <caption> | select <caption> <index> | edit]...");
                return 1;
            }
            // As Office does through Add-in Express, the add-in runs with its own configuration file.
            var addinConfiguration = Path.GetFullPath(args[0] + ".config");
            if (File.Exists(addinConfiguration) && AppDomain.CurrentDomain.SetupInformation.ConfigurationFile != addinConfiguration)
            {
                var setup = new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = addinConfiguration };
                return AppDomain.CreateDomain("OfficeConnect", null, setup).ExecuteAssembly(Assembly.GetExecutingAssembly().Location, args);
            }
            var moduleType = Assembly.LoadFrom(args[0]).GetTypes()
                .First(type => type.GetCustomAttribute<ProgIdAttribute>()?.Value == "OfficeConnect.AddinModule");
            var (application, document, hostName, ribbonId) = OpenDocument(args[1], args[2]);
            using (var module = (ADXAddinModule)Activator.CreateInstance(moduleType))
            {
                module.Connect(application, hostName, "16.0");
                module.RaiseAddinInitialize();
                module.RaiseRibbonBeforeCreate(ribbonId);
                var tabs = module.GetContainer().Components.OfType<ADXRibbonTab>().ToList<ADXRibbonCustomControl>();
                PrintRibbon(tabs, document);
                for (var index = 3; index < args.Length; index++)
                {
                    var command = args[index];
                    var caption = command == "edit" ? "" : args[++index];
                    var item = command == "select" ? args[++index] : "";
                    Console.WriteLine($"> {command} {caption} {item}".TrimEnd());
                    var path = FindControl(tabs, caption);
                    if (command == "edit")
                    {
                        document.MarkChanged();
                    }
                    else if (path == null)
                    {
                        Console.WriteLine($"No control '{caption}'");
                    }
                    else if (!path.All(control => control.Enabled && control.Visible))
                    {
                        Console.WriteLine($"'{caption}' is disabled or hidden: it cannot be clicked");
                    }
                    else if (command == "select")
                    {
                        ((ADXRibbonDropDown)path.Last()).SelectedItemIndex = int.Parse(item);
                    }
                    else
                    {
                        path.Last().Click();
                    }
                    PrintRibbon(tabs, document);
                }
                module.RaiseAddinBeginShutdown();
            }
            return 0;
        }

        private static (object Application, OfficeDocument Document, string HostName, string RibbonId) OpenDocument(string application, string path)
        {
            switch (application)
            {
                case "word":
                    var word = new Microsoft.Office.Interop.Word.Application(path);
                    return (word, word.ActiveDocument, "Word", "Microsoft.Word.Document");
                case "excel":
                    var excel = new Microsoft.Office.Interop.Excel.Application(path);
                    return (excel, excel.ActiveWorkbook, "Excel", "Microsoft.Excel.Workbook");
                case "powerpoint":
                    var powerPoint = new Microsoft.Office.Interop.PowerPoint.Application(path);
                    return (powerPoint, powerPoint.ActivePresentation, "PowerPoint", "Microsoft.PowerPoint.Presentation");
                case "visio":
                    var visio = new Microsoft.Office.Interop.Visio.Application(path);
                    return (visio, visio.ActiveDocument, "Visio", "Microsoft.Visio.Drawing");
                default:
                    throw new ArgumentException("Unknown application: " + application);
            }
        }

        // The control with that caption and the controls it lies in, outermost first.
        private static List<ADXRibbonCustomControl> FindControl(List<ADXRibbonCustomControl> controls, string caption)
        {
            foreach (var control in controls)
            {
                var path = control.Caption == caption ? new List<ADXRibbonCustomControl>() : FindControl(control.Controls, caption);
                if (path != null)
                {
                    path.Insert(0, control);
                    return path;
                }
            }
            return null;
        }

        private static void PrintRibbon(List<ADXRibbonCustomControl> tabs, OfficeDocument document)
        {
            Console.WriteLine($"Document {document.FullName}: {(document.IsSaved ? "saved" : "changed")}{(document.IsClosed ? ", closed" : "")}");
            PrintControls(tabs, "");
        }

        private static void PrintControls(List<ADXRibbonCustomControl> controls, string indent)
        {
            foreach (var control in controls)
            {
                Console.WriteLine($"{indent}{control.GetType().Name.Substring(9)} '{control.Caption}'{(control.Enabled ? "" : " (disabled)")}{(control.Visible ? "" : " (hidden)")}");
                if (control is ADXRibbonDropDown dropDown)
                {
                    for (var index = 0; index < dropDown.Items.Count; index++)
                    {
                        Console.WriteLine($"{indent}  {(index == dropDown.SelectedItemIndex ? "*" : "-")} {dropDown.Items[index].Caption}");
                    }
                }
                PrintControls(control.Controls, indent + "  ");
            }
        }
    }
}
