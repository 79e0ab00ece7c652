/*
 * Passes three arguments (XML file, schema namespace, schema location) to Validator, which does
 * all the work.
 */
using System.Xml.Serialization;
using System.Xml.Schema;

namespace XMLValidate
{
    class Program
    {
        static void Main(string[] args)
        {
            new Validator(args[0], args[1], args[2]);
        }
    }
}
