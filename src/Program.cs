/*
 * Parses one command-line argument into session, server address, page limit and copy count, then
 * opens OnlinePrinter with them, exiting silently when the argument is missing or does not split
 * as expected.
 */
using System;
using System.Windows.Forms;

namespace IxlaNix
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            if(args == null || args.Length < 1)
            {
                return;
            }
            string param=args[0];
            string[] userParam=param.Split('=');
            // Exactly five '='-separated pieces are required, and each value piece ends with
            // trailing text that the fixed-length trims below remove.
            if(userParam.Length != 5)
            {
                return;
            }
            string session=userParam[1];
            // Drops the last 5 characters, so a 9-character piece keeps 4, and a piece shorter
            // than 5 makes Substring throw.
            session=session.Substring(0, session.Length - 5);
            string ip=userParam[2];
            ip=ip.Substring(0, ip.Length - 11);
            string pages=userParam[3];
            pages=pages.Substring(0, pages.Length - 11);
            string copies=userParam[4];
            string isPermen="";
            copies=copies.Substring(0, copies.Length - 1);
            // Pages and copies both "-1" replaces pages with a fixed display string and sets
            // isPermen to "-".
            if(pages=="-1" && copies=="-1")
            {
                pages="未限制"; isPermen="-";
            }
            Application.Run(new OnlinePrinter(session,"http://"+ip, pages, copies,isPermen));
        }
    }
}
