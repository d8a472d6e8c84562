/*
 * Plain containers for a list of applications, each with a name, date and version string.
 */
using System;
using System.Collections.Generic;

namespace ELRIZA.MVC.BO
{
    public class BO_APP
    {
        public string Name { get; set; }
        public DateTime Date { get; set; }
        public string Version { get; set; }
    }
    public class BO_APPS
    {
        public List<BO_APP> _APPLICATIONS { get; set; }
    }
}
