/*
 * Runs iLogic rules through late binding: the constructor takes the iLogic add-in's Automation
 * object from the Inventor application, and calls are made by method name on that object's runtime
 * type via reflection. Only RunExternalRuleWithArguments is exposed, passing the document, the
 * rule file path and a NameValueMap of arguments. The GetRuleArgs helpers build argument maps with
 * positional keys.
 */
using System;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;

namespace EVBERA.InventorPublisher
{
    internal class iLogicExtensions
    {
        readonly object iLogicAutoObj;
        readonly Type iLogicType;
        readonly Inventor.Application InvApp;

        public iLogicExtensions(Inventor.Application invApp)
        {
            InvApp = invApp;
            // The add-in is looked up by this class ID string in the application's add-in
            // collection.
            var iLogicAddin = InvApp.ApplicationAddIns["{3BDD8D79-2179-4B11-8A5A-257B1C0263AC}"];
            iLogicAutoObj = iLogicAddin.Automation;
            iLogicType = iLogicAutoObj.GetType();
        }
        
        public void RunExternalRuleWithArguments(Inventor.Document document, string ruleName, Inventor.NameValueMap ruleArgs) {
            InvokeMethod("RunExternalRuleWithArguments", document, ruleName, ruleArgs);
        }
        private void InvokeMethod(string methodName, object arg)
        {
            InvokeMethod(methodName, new object[] {arg });
        }
        private void InvokeMethod(string methodName, object arg0, object arg1)
        {
            InvokeMethod(methodName, new object[] { arg0, arg1 });
        }
        private void InvokeMethod(string methodName, object arg0, object arg1, object arg2)
        {
            InvokeMethod(methodName, new object[] { arg0, arg1, arg2 });
        }
        private void InvokeMethod(string methodName, object arg0, object arg1, object arg2, object arg3)
        {
            InvokeMethod(methodName, new object[] { arg0, arg1, arg2, arg3 });
        }
        private void InvokeMethod(string methodName, object[] args)
        {
            // Binding is by name and argument count at call time, so a misspelt name or wrong
            // arguments fail only when called, and exceptions thrown inside the rule arrive
            // wrapped in TargetInvocationException.
            iLogicType.InvokeMember(
                methodName,
                System.Reflection.BindingFlags.InvokeMethod,
                null,
                iLogicAutoObj,
                args);
        }

        private Inventor.NameValueMap GetRuleArgs(object arg0)
        {
            return GetRuleArgs(new object[] { arg0 });
        }

        private Inventor.NameValueMap GetRuleArgs(object arg0, object arg1)
        {
            return GetRuleArgs(new object[] { arg0, arg1 });
        }

        private Inventor.NameValueMap GetRuleArgs(object arg0, object arg1, object arg2)
        {
            return GetRuleArgs(new object[] { arg0, arg1, arg2 });
        }

        private Inventor.NameValueMap GetRuleArgs(object arg0, object arg1, object arg2, object arg3)
        {
            return GetRuleArgs(new object[] { arg0, arg1, arg2, arg3 });
        }

        private Inventor.NameValueMap GetRuleArgs(object[] args)
        {
            // Names the entries by position: for two arguments the map holds arg0 and arg1 in that
            // order.
            var ruleArgs = InvApp.TransientObjects.CreateNameValueMap();
            for (int i = 0; i < args.Length; i++)
            {
                ruleArgs.Add(string.Format("arg{0}", i), args[i]);
            }
            return ruleArgs;
        }
    }
}
