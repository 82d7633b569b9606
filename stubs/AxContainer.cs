// Stand-in for the ActiveX container that Windows gives an AxHost and Mono's AxHost lacks. The
// SKDns control is invisible at run time, so the container takes each AxHost off its window,
// sets the SKDns control stand-in as its instance (the private field that GetOcx returns) and
// runs its AttachInterfaces and CreateSink. As a program, `AxContainer.exe path/to/Demo.exe`
// starts a demo's main form so.
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Stubs
{
	public static class AxContainer
	{
		[STAThread]
		static void Main(string[] args)
		{
			Form form = CreateMainForm(Assembly.LoadFrom(args[0]));
			Site(form);
			Application.Run(form);
		}

		// The class whose Main starts the demo is its main form.
		public static Form CreateMainForm(Assembly demo)
		{
			return (Form)Activator.CreateInstance(demo.EntryPoint.DeclaringType);
		}

		public static void Site(Control parent)
		{
			foreach (Control control in parent.Controls.Cast<Control>().ToArray())
			{
				AxHost host = control as AxHost;
				if (host == null)
				{
					Site(control);
					continue;
				}
				parent.Controls.Remove(host);
				typeof(AxHost).GetField("instance", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(host, new SKDnsControl());
				Call(host, "AttachInterfaces");
				Call(host, "CreateSink");
			}
		}

		static void Call(AxHost host, string method)
		{
			typeof(AxHost).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(host, null);
		}
	}
}
