using System;
using System.Reflection;

namespace Belvovik
{
    internal static class Program
    {
        /// <summary>
        /// creates the emailer, sets its fields from the Name=value arguments and sends the email
        /// </summary>
        /// <param name="args">the Name=value arguments</param>
        private static void Main(string[] args)
        {
            WPFEmailer emailer = new WPFEmailer();
            foreach (string arg in args)
            {
                string[] pair = arg.Split(new char[] { '=' }, 2);
                FieldInfo field = typeof(WPFEmailer).GetField(pair[0]);
                field.SetValue(emailer, Convert.ChangeType(pair[1], field.FieldType));
            }
            emailer.SendEmail(emailer.Body);
        }
    }
}
