/*
 * A synchronous and asynchronous SOAP client for one remote controller service, which the program
 * calls for server properties, task start and stop, SQL execution, file transfer, OLAP metadata
 * and command-file generation. Every operation is one method that calls Invoke and has a Begin/End
 * pair built on BeginInvoke and EndInvoke, all sharing the framework's serialization and the
 * endpoint in Url. The proxy only packs arguments into an object array in signature order, sends
 * them, and casts the first result element back to the declared return type. It keeps no state of
 * its own beyond the inherited connection settings, so there is no required call order between
 * operations.
 */
namespace EtlTaskScheduler._Base {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// The debugger steps over these members instead of into them, and the designer category opens
    /// the class as code rather than in a visual designer. The binding attribute names the SOAP
    /// binding that every method on this proxy is matched against.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="IxControllerSoapBinding", Namespace="http://localhost/EtlRunner/services/IxController")]
    public class GxControllerService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// The only setup is the endpoint address, and every other transport setting keeps the
        /// framework default until a caller changes it.
        /// </summary>
        public GxControllerService() {
            // A fixed local address is the default target. Callers that reach another host must
            // assign Url after construction and before the first call, because each Invoke and
            // BeginInvoke reads Url at the time it sends the request.
            this.Url = "http://localhost/EtlRunner/services/IxController";
        }

        /// <summary>
        /// RPC style with SOAP encoding, an empty SOAPAction header, and request and response
        /// bodies in different namespaces. A changed namespace on either side causes a fault or a
        /// deserialization failure when the server replies.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://sched.etl.dalvotra.com", ResponseNamespace="http://localhost/EtlRunner/services/IxController")]
        public void main(string[] args) {
            // The string key "main" must equal this method's own name, because the framework finds
            // the serialization metadata by looking up that name on the derived class. The empty
            // result array of a void operation is discarded; a server fault is raised as a
            // SoapException, and a transport failure as a WebException.
            this.Invoke("main", new object[] {
                        args});
        }
        
        /// <summary>
        /// Starts the same call without blocking and returns the handle that Endmain needs. The
        /// callback, if given, runs when the response arrives, and asyncState is handed back
        /// through the result unchanged.
        /// </summary>
        public System.IAsyncResult Beginmain(string[] args, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("main", new object[] {
                        args}, callback, asyncState);
        }
        
        /// <summary>
        /// Blocks until the call started by Beginmain has finished, and rethrows any fault or
        /// transport error at this point rather than at Begin time. It must receive the
        /// IAsyncResult that came from the matching Begin method.
        /// </summary>
        public void Endmain(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// The return-element name ties the response element to this method's string result.
        /// Renaming only one side breaks the mapping.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://sched.etl.dalvotra.com", ResponseNamespace="http://localhost/EtlRunner/services/IxController")]
        [return: System.Xml.Serialization.SoapElementAttribute("getPropertyReturn")]
        public string getProperty(string key) {
            // The key is sent as a single SOAP-encoded string argument. A null key is passed to
            // the server as is, because the proxy does not check arguments.
            object[] results = this.Invoke("getProperty", new object[] {
                        key});
            // A string cast of a null element succeeds, so a null property value arrives as null
            // rather than as an exception.
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Same wire call as getProperty, started asynchronously.
        /// </summary>
        public System.IAsyncResult BegingetProperty(string key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getProperty", new object[] {
                        key}, callback, asyncState);
        }
        
        /// <summary>
        /// The returned value is only available here, after the asynchronous call completes.
        /// </summary>
        public string EndgetProperty(System.IAsyncResult asyncResult) {
            // EndInvoke returns the deserialized output parameters, with the return value at index
            // 0.
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// A parameterless operation that returns a single string.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://sched.etl.dalvotra.com", ResponseNamespace="http://localhost/EtlRunner/services/IxController")]
        [return: System.Xml.Serialization.SoapElementAttribute("getFileSystemReturn")]
        public string getFileSystem() {
            // A zero-length argument array is required for operations without parameters; passing
            // null would not describe the empty parameter list.
            object[] results = this.Invoke("getFileSystem", new object[0]);
            // The returned string is passed to the caller without parsing; its format is defined
            // entirely by the server.
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// With no input parameters, the asynchronous form takes only the callback and the state
        /// object.
        /// </summary>
        public System.IAsyncResult BegingetFileSystem(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getFileSystem", new object[0], callback, asyncState);
        }
        
        /// <summary>
        /// Completes BegingetFileSystem and casts the first result element to string.
        /// </summary>
        public string EndgetFileSystem(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Returns a string that the server supplies as its path separator, so callers building
        /// remote paths can follow the server's convention instead of the local one.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://sched.etl.dalvotra.com", ResponseNamespace="http://localhost/EtlRunner/services/IxController")]
        [return: System.Xml.Serialization.SoapElementAttribute("getPathSeparatorReturn")]
        public string getPathSeparator() {
            // No arguments are sent; the result is read from index 0 of the response array.
            object[] results = this.Invoke("getPathSeparator", new object[0]);
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Asynchronous form of getPathSeparator.
        /// </summary>
        public System.IAsyncResult BegingetPathSeparator(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getPathSeparator", new object[0], callback, asyncState);
        }
        
        /// <summary>
        /// Returns the separator string once the asynchronous call has completed.
        /// </summary>
        public string EndgetPathSeparator(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Sends an XML document as one string and returns the server's string answer. Because the
        /// payload is a string, it is escaped inside the SOAP body instead of being embedded as XML
        /// elements.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://sched.etl.dalvotra.com", ResponseNamespace="http://localhost/EtlRunner/services/IxController")]
        [return: System.Xml.Serialization.SoapElementAttribute("validateReturn")]
        public string validate(string xml) {
            // The xml text is wrapped in a one-element argument array, so the server receives it
            // as a single string parameter.
            object[] results = this.Invoke("validate", new object[] {
                        xml});
            // A null result passes the string cast unchanged.
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Asynchronous form of validate, with the same single string argument.
        /// </summary>
        public System.IAsyncResult Beginvalidate(string xml, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("validate", new object[] {
                        xml}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes Beginvalidate, and any server-side failure appears here as an exception.
        /// </summary>
        public string Endvalidate(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Returns the server properties as one string; setServerProperties and
        /// validateServerProperties also take a string named xml.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://sched.etl.dalvotra.com", ResponseNamespace="http://localhost/EtlRunner/services/IxController")]
        [return: System.Xml.Serialization.SoapElementAttribute("getServerPropertiesReturn")]
        public string getServerProperties() {
            // No arguments are sent; the whole property set comes back in the first result
            // element.
            object[] results = this.Invoke("getServerProperties", new object[0]);
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Asynchronous form of getServerProperties.
        /// </summary>
        public System.IAsyncResult BegingetServerProperties(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getServerProperties", new object[0], callback, asyncState);
        }
        
        /// <summary>
        /// Finishes the asynchronous read and casts the result to string.
        /// </summary>
        public string EndgetServerProperties(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// A void operation: success is signalled only by the absence of an exception.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://sched.etl.dalvotra.com", ResponseNamespace="http://localhost/EtlRunner/services/IxController")]
        public void setServerProperties(string xml) {
            // The argument array has one element, so the remote operation receives exactly one
            // parameter.
            this.Invoke("setServerProperties", new object[] {
                        xml});
        }
        
        /// <summary>
        /// Asynchronous form of setServerProperties; the change is confirmed only when
        /// EndsetServerProperties returns without throwing.
        /// </summary>
        public System.IAsyncResult BeginsetServerProperties(string xml, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("setServerProperties", new object[] {
                        xml}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the asynchronous call. There is no return value to read.
        /// </summary>
        public void EndsetServerProperties(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// Asks the server to start a task identified by name. The call returns when the server has
        /// answered, and the return value carries no result.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://sched.etl.dalvotra.com", ResponseNamespace="http://localhost/EtlRunner/services/IxController")]
        public void startTaskNow(string taskName) {
            // The task name is sent as the only argument, with no local check for empty or null
            // names.
            this.Invoke("startTaskNow", new object[] {
                        taskName});
        }
        
        /// <summary>
        /// Asynchronous form of startTaskNow.
        /// </summary>
        public System.IAsyncResult BeginstartTaskNow(string taskName, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("startTaskNow", new object[] {
                        taskName}, callback, asyncState);
        }
        
        /// <summary>
        /// Rethrows any server fault raised while starting the task.
        /// </summary>
        public void EndstartTaskNow(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// The two arguments are sent in signature order (taskLogId, then softly). The serializer
        /// maps them by position, so reordering the array without reordering the parameters sends
        /// the wrong values.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://sched.etl.dalvotra.com", ResponseNamespace="http://localhost/EtlRunner/services/IxController")]
        public void stopTask(int taskLogId, bool softly) {
            // The int and the bool are boxed into the object array and SOAP-encoded as typed
            // values.
            this.Invoke("stopTask", new object[] {
                        taskLogId,
                        softly});
        }
        
        /// <summary>
        /// Asynchronous form of stopTask, with the same argument order.
        /// </summary>
        public System.IAsyncResult BeginstopTask(int taskLogId, bool softly, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("stopTask", new object[] {
                        taskLogId,
                        softly}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the stop request; only an exception signals failure.
        /// </summary>
        public void EndstopTask(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// The only operation that returns an int, which comes back as a boxed value.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://sched.etl.dalvotra.com", ResponseNamespace="http://localhost/EtlRunner/services/IxController")]
        [return: System.Xml.Serialization.SoapElementAttribute("pingReturn")]
        public int ping() {
            // Sends an empty argument list and waits for one integer.
            object[] results = this.Invoke("ping", new object[0]);
            // Unboxing with the int cast requires a non-null Int32 element; a null or differently
            // typed value throws instead of yielding zero.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Asynchronous form of ping, which lets a caller check reachability without blocking the
        /// calling thread.
        /// </summary>
        public System.IAsyncResult Beginping(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ping", new object[0], callback, asyncState);
        }
        
        /// <summary>
        /// Same unboxing rule as ping: the first result element must be a boxed int.
        /// </summary>
        public int Endping(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Sends SQL text with a separate parameter-definition string and returns the server's
        /// string result. This proxy does not combine or escape the two values.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://sched.etl.dalvotra.com", ResponseNamespace="http://localhost/EtlRunner/services/IxController")]
        [return: System.Xml.Serialization.SoapElementAttribute("executeQueryReturn")]
        public string executeQuery(string sqlX, string paramDefinition) {
            // Both strings are sent in order as two separate parameters.
            object[] results = this.Invoke("executeQuery", new object[] {
                        sqlX,
                        paramDefinition});
            // The result string is handed back unparsed.
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Asynchronous form of executeQuery, with the same argument order.
        /// </summary>
        public System.IAsyncResult BeginexecuteQuery(string sqlX, string paramDefinition, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("executeQuery", new object[] {
                        sqlX,
                        paramDefinition}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the query and returns its string result.
        /// </summary>
        public string EndexecuteQuery(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Batch form of executeNonQuery: two string arrays are sent as SOAP-encoded arrays.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://sched.etl.dalvotra.com", ResponseNamespace="http://localhost/EtlRunner/services/IxController")]
        public void executeBatch(string[] sqlXs, string[] paramDefinitions) {
            // The arrays are passed as they are, and their lengths are not compared before
            // sending, so pairing statements with parameter definitions is left to the caller and
            // the server.
            this.Invoke("executeBatch", new object[] {
                        sqlXs,
                        paramDefinitions});
        }
        
        /// <summary>
        /// Asynchronous form of executeBatch.
        /// </summary>
        public System.IAsyncResult BeginexecuteBatch(string[] sqlXs, string[] paramDefinitions, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("executeBatch", new object[] {
                        sqlXs,
                        paramDefinitions}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the batch call, and an error from the batch surfaces here.
        /// </summary>
        public void EndexecuteBatch(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// Same arguments as executeQuery but with no return value, so the only outcome visible
        /// here is whether an exception is thrown.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://sched.etl.dalvotra.com", ResponseNamespace="http://localhost/EtlRunner/services/IxController")]
        public void executeNonQuery(string sqlX, string paramDefinition) {
            // The SQL text and the parameter definition go out as two positional string
            // parameters.
            this.Invoke("executeNonQuery", new object[] {
                        sqlX,
                        paramDefinition});
        }
        
        /// <summary>
        /// Asynchronous form of executeNonQuery.
        /// </summary>
        public System.IAsyncResult BeginexecuteNonQuery(string sqlX, string paramDefinition, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("executeNonQuery", new object[] {
                        sqlX,
                        paramDefinition}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the asynchronous call and surfaces any error.
        /// </summary>
        public void EndexecuteNonQuery(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// Takes a path and a parameter string and returns a string result; generateCmdShellFile
        /// takes a directory and a file name separately.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://sched.etl.dalvotra.com", ResponseNamespace="http://localhost/EtlRunner/services/IxController")]
        [return: System.Xml.Serialization.SoapElementAttribute("generateCmdShellFileByEtlPathReturn")]
        public string generateCmdShellFileByEtlPath(string etlFilePath, string parameters) {
            // Both values are sent in signature order as two strings.
            object[] results = this.Invoke("generateCmdShellFileByEtlPath", new object[] {
                        etlFilePath,
                        parameters});
            // Casts the first result element to string.
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Asynchronous form of generateCmdShellFileByEtlPath.
        /// </summary>
        public System.IAsyncResult BegingenerateCmdShellFileByEtlPath(string etlFilePath, string parameters, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("generateCmdShellFileByEtlPath", new object[] {
                        etlFilePath,
                        parameters}, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the generated result once the call completes.
        /// </summary>
        public string EndgenerateCmdShellFileByEtlPath(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Has the same single xml argument as setServerProperties but no return value, so
        /// rejection can be reported only through an exception.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://sched.etl.dalvotra.com", ResponseNamespace="http://localhost/EtlRunner/services/IxController")]
        public void validateServerProperties(string xml) {
            // One string argument is sent, and the empty result is discarded.
            this.Invoke("validateServerProperties", new object[] {
                        xml});
        }
        
        /// <summary>
        /// Asynchronous form of validateServerProperties.
        /// </summary>
        public System.IAsyncResult BeginvalidateServerProperties(string xml, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("validateServerProperties", new object[] {
                        xml}, callback, asyncState);
        }
        
        /// <summary>
        /// A validation failure reported by the server surfaces here as an exception.
        /// </summary>
        public void EndvalidateServerProperties(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// The base64Binary data type makes the byte array travel as base64 text, which grows by
        /// 4/3. For example, 3000 bytes become 4000 characters in the SOAP body, so large payloads
        /// raise request size and memory use accordingly.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://sched.etl.dalvotra.com", ResponseNamespace="http://localhost/EtlRunner/services/IxController")]
        public void uploadFile(string folderName, string fileName, string dateTime, 
                    [System.Xml.Serialization.SoapElementAttribute(DataType="base64Binary")] byte[] contents) {
            // Four positional arguments: folder, file name, a date-time passed as a string with no
            // formatting or parsing here, and the raw bytes.
            this.Invoke("uploadFile", new object[] {
                        folderName,
                        fileName,
                        dateTime,
                        contents});
        }
        
        /// <summary>
        /// The asynchronous form takes no base64 attribute on its own parameter; the encoding comes
        /// from the synchronous uploadFile, which the framework finds by the name "uploadFile".
        /// </summary>
        public System.IAsyncResult BeginuploadFile(string folderName, string fileName, string dateTime, byte[] contents, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("uploadFile", new object[] {
                        folderName,
                        fileName,
                        dateTime,
                        contents}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the upload; success is the absence of an exception.
        /// </summary>
        public void EnduploadFile(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// Same signature and encoding as uploadFile. The proxy sends the two the same way, so any
        /// difference in effect comes from the server operation named "uploadFileTail".
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://sched.etl.dalvotra.com", ResponseNamespace="http://localhost/EtlRunner/services/IxController")]
        public void uploadFileTail(string folderName, string fileName, string dateTime, 
                    [System.Xml.Serialization.SoapElementAttribute(DataType="base64Binary")] byte[] contents) {
            // The arguments are packed in the same order as for uploadFile.
            this.Invoke("uploadFileTail", new object[] {
                        folderName,
                        fileName,
                        dateTime,
                        contents});
        }
        
        /// <summary>
        /// Asynchronous form of uploadFileTail, which takes its base64 mapping from the synchronous
        /// method of the same name.
        /// </summary>
        public System.IAsyncResult BeginuploadFileTail(string folderName, string fileName, string dateTime, byte[] contents, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("uploadFileTail", new object[] {
                        folderName,
                        fileName,
                        dateTime,
                        contents}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the tail upload.
        /// </summary>
        public void EnduploadFileTail(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// The return value is declared as base64Binary, so the whole file content arrives as one
        /// base64 string and is decoded into a byte array before it is returned, which holds the
        /// full content in memory.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://sched.etl.dalvotra.com", ResponseNamespace="http://localhost/EtlRunner/services/IxController")]
        [return: System.Xml.Serialization.SoapElementAttribute("downloadFileReturn", DataType="base64Binary")]
        public byte[] downloadFile(string folderName, string fileName) {
            // Only the folder and file name are sent; there is no size limit on the response at
            // this level.
            object[] results = this.Invoke("downloadFile", new object[] {
                        folderName,
                        fileName});
            // A null element gives a null array instead of an exception, so callers must check for
            // null as well as for empty arrays.
            return ((byte[])(results[0]));
        }
        
        /// <summary>
        /// Asynchronous form of downloadFile.
        /// </summary>
        public System.IAsyncResult BegindownloadFile(string folderName, string fileName, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("downloadFile", new object[] {
                        folderName,
                        fileName}, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the decoded bytes once the call has finished.
        /// </summary>
        public byte[] EnddownloadFile(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((byte[])(results[0]));
        }
        
        /// <summary>
        /// Reads a slice of a file. offset and count are sent as 32-bit ints, so the offsets that
        /// can be expressed stop at Int32.MaxValue (2147483647).
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://sched.etl.dalvotra.com", ResponseNamespace="http://localhost/EtlRunner/services/IxController")]
        [return: System.Xml.Serialization.SoapElementAttribute("downloadFilePartReturn", DataType="base64Binary")]
        public byte[] downloadFilePart(string folderName, string fileName, int offset, int count) {
            // Four positional arguments. The proxy does no range checking on offset or count and
            // sends negative or oversized values unchanged.
            object[] results = this.Invoke("downloadFilePart", new object[] {
                        folderName,
                        fileName,
                        offset,
                        count});
            // The returned array can be shorter than count, and callers reading in steps should
            // advance by its actual Length: after a 4096-byte request that returns 1000 bytes, the
            // next offset is the old offset plus 1000.
            return ((byte[])(results[0]));
        }
        
        /// <summary>
        /// Asynchronous form of downloadFilePart, with the same argument order.
        /// </summary>
        public System.IAsyncResult BegindownloadFilePart(string folderName, string fileName, int offset, int count, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("downloadFilePart", new object[] {
                        folderName,
                        fileName,
                        offset,
                        count}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the partial read and returns the decoded slice.
        /// </summary>
        public byte[] EnddownloadFilePart(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((byte[])(results[0]));
        }
        
        /// <summary>
        /// Returns a bool from the server instead of using only exceptions, so a false result and
        /// an exception have to be handled separately.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://sched.etl.dalvotra.com", ResponseNamespace="http://localhost/EtlRunner/services/IxController")]
        [return: System.Xml.Serialization.SoapElementAttribute("deleteFileReturn")]
        public bool deleteFile(string folderName, string fileName) {
            // The folder and file name are sent as two positional strings.
            object[] results = this.Invoke("deleteFile", new object[] {
                        folderName,
                        fileName});
            // Unboxing to bool throws if the element is null, just as with the int result of ping.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Asynchronous form of deleteFile.
        /// </summary>
        public System.IAsyncResult BegindeleteFile(string folderName, string fileName, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("deleteFile", new object[] {
                        folderName,
                        fileName}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the delete and unboxes the bool result.
        /// </summary>
        public bool EnddeleteFile(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Like executeQuery, with a third string naming the connection that the server is to use,
        /// passed as opaque text.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://sched.etl.dalvotra.com", ResponseNamespace="http://localhost/EtlRunner/services/IxController")]
        [return: System.Xml.Serialization.SoapElementAttribute("executeQueryOnReturn")]
        public string executeQueryOn(string sqlX, string paramDefinition, string connectionDefinition) {
            // Three positional strings: SQL, parameter definition, connection definition.
            object[] results = this.Invoke("executeQueryOn", new object[] {
                        sqlX,
                        paramDefinition,
                        connectionDefinition});
            // The string result is returned unparsed.
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Asynchronous form of executeQueryOn.
        /// </summary>
        public System.IAsyncResult BeginexecuteQueryOn(string sqlX, string paramDefinition, string connectionDefinition, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("executeQueryOn", new object[] {
                        sqlX,
                        paramDefinition,
                        connectionDefinition}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the query on the given connection.
        /// </summary>
        public string EndexecuteQueryOn(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// The connection-specific form of executeNonQuery, with no return value.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://sched.etl.dalvotra.com", ResponseNamespace="http://localhost/EtlRunner/services/IxController")]
        public void executeNonQueryOn(string sqlX, string paramDefinition, string connectionDefinition) {
            // Three strings are sent in the order SQL, parameters, connection.
            this.Invoke("executeNonQueryOn", new object[] {
                        sqlX,
                        paramDefinition,
                        connectionDefinition});
        }
        
        /// <summary>
        /// Asynchronous form of executeNonQueryOn.
        /// </summary>
        public System.IAsyncResult BeginexecuteNonQueryOn(string sqlX, string paramDefinition, string connectionDefinition, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("executeNonQueryOn", new object[] {
                        sqlX,
                        paramDefinition,
                        connectionDefinition}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the statement; only an exception signals failure.
        /// </summary>
        public void EndexecuteNonQueryOn(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// The connection-specific form of executeBatch: the two arrays plus one connection string
        /// that applies to the whole batch.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://sched.etl.dalvotra.com", ResponseNamespace="http://localhost/EtlRunner/services/IxController")]
        public void executeBatchOn(string[] sqlXs, string[] paramDefinitions, string connectionDefinition) {
            // Neither array is checked locally, so null or mismatched arrays are sent to the
            // server unchanged.
            this.Invoke("executeBatchOn", new object[] {
                        sqlXs,
                        paramDefinitions,
                        connectionDefinition});
        }
        
        /// <summary>
        /// Asynchronous form of executeBatchOn.
        /// </summary>
        public System.IAsyncResult BeginexecuteBatchOn(string[] sqlXs, string[] paramDefinitions, string connectionDefinition, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("executeBatchOn", new object[] {
                        sqlXs,
                        paramDefinitions,
                        connectionDefinition}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the batch on the given connection.
        /// </summary>
        public void EndexecuteBatchOn(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// Requests count ids and receives an int array.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://sched.etl.dalvotra.com", ResponseNamespace="http://localhost/EtlRunner/services/IxController")]
        [return: System.Xml.Serialization.SoapElementAttribute("getNewIdsReturn")]
        public int[] getNewIds(int count) {
            // The requested count is the only argument.
            object[] results = this.Invoke("getNewIds", new object[] {
                        count});
            // The cast expects an Int32 array. Its length is not compared with count here, so
            // callers should check the length they actually got.
            return ((int[])(results[0]));
        }
        
        /// <summary>
        /// Asynchronous form of getNewIds.
        /// </summary>
        public System.IAsyncResult BegingetNewIds(int count, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getNewIds", new object[] {
                        count}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the id request and casts the result to an int array.
        /// </summary>
        public int[] EndgetNewIds(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int[])(results[0]));
        }
        
        /// <summary>
        /// Returns a string array for a single server-name argument.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://sched.etl.dalvotra.com", ResponseNamespace="http://localhost/EtlRunner/services/IxController")]
        [return: System.Xml.Serialization.SoapElementAttribute("getMsOlapDatabaseListReturn")]
        public string[] getMsOlapDatabaseList(string serverName) {
            // The server name is sent as one string.
            object[] results = this.Invoke("getMsOlapDatabaseList", new object[] {
                        serverName});
            // A null element yields a null array, so an empty list and a null answer have to be
            // distinguished by the caller.
            return ((string[])(results[0]));
        }
        
        /// <summary>
        /// Asynchronous form of getMsOlapDatabaseList.
        /// </summary>
        public System.IAsyncResult BegingetMsOlapDatabaseList(string serverName, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getMsOlapDatabaseList", new object[] {
                        serverName}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the asynchronous call and casts the result to a string array.
        /// </summary>
        public string[] EndgetMsOlapDatabaseList(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string[])(results[0]));
        }
        
        /// <summary>
        /// Takes a server, a database and an object type as three separate strings and returns one
        /// string.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://sched.etl.dalvotra.com", ResponseNamespace="http://localhost/EtlRunner/services/IxController")]
        [return: System.Xml.Serialization.SoapElementAttribute("describeMsOlapDatabaseReturn")]
        public string describeMsOlapDatabase(string serverName, string databaseName, string objectType) {
            // Three positional arguments; objectType is sent as free text with no local check
            // against allowed values.
            object[] results = this.Invoke("describeMsOlapDatabase", new object[] {
                        serverName,
                        databaseName,
                        objectType});
            // The returned string is handed back unparsed.
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Asynchronous form of describeMsOlapDatabase.
        /// </summary>
        public System.IAsyncResult BegindescribeMsOlapDatabase(string serverName, string databaseName, string objectType, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("describeMsOlapDatabase", new object[] {
                        serverName,
                        databaseName,
                        objectType}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the call and returns the result string.
        /// </summary>
        public string EnddescribeMsOlapDatabase(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Sends a host and a port to the server and returns nothing, so the only signal is whether
        /// a fault comes back. The port is an int and is not range-checked here.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://sched.etl.dalvotra.com", ResponseNamespace="http://localhost/EtlRunner/services/IxController")]
        public void pingHost(string host, int port) {
            // The host string and the boxed port go out in signature order.
            this.Invoke("pingHost", new object[] {
                        host,
                        port});
        }
        
        /// <summary>
        /// Asynchronous form of pingHost.
        /// </summary>
        public System.IAsyncResult BeginpingHost(string host, int port, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("pingHost", new object[] {
                        host,
                        port}, callback, asyncState);
        }
        
        /// <summary>
        /// An unreachable host is reported only if the server answers with a fault, which appears
        /// here as an exception.
        /// </summary>
        public void EndpingHost(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// Takes a single file name and returns a bool.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://sched.etl.dalvotra.com", ResponseNamespace="http://localhost/EtlRunner/services/IxController")]
        [return: System.Xml.Serialization.SoapElementAttribute("isFileExistsReturn")]
        public bool isFileExists(string fileName) {
            // One string argument is sent to the server.
            object[] results = this.Invoke("isFileExists", new object[] {
                        fileName});
            // Unboxes the bool result, which throws if the element is null.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Asynchronous form of isFileExists.
        /// </summary>
        public System.IAsyncResult BeginisFileExists(string fileName, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("isFileExists", new object[] {
                        fileName}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the check and unboxes the bool result.
        /// </summary>
        public bool EndisFileExists(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// The directory counterpart of isFileExists, with the same single-string, bool-result
        /// shape.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://sched.etl.dalvotra.com", ResponseNamespace="http://localhost/EtlRunner/services/IxController")]
        [return: System.Xml.Serialization.SoapElementAttribute("isDirectoryExistsReturn")]
        public bool isDirectoryExists(string directoryName) {
            // The directory name is sent as one string.
            object[] results = this.Invoke("isDirectoryExists", new object[] {
                        directoryName});
            // Same unboxing rule as the other bool-returning operations.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Asynchronous form of isDirectoryExists.
        /// </summary>
        public System.IAsyncResult BeginisDirectoryExists(string directoryName, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("isDirectoryExists", new object[] {
                        directoryName}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the check and unboxes the bool result.
        /// </summary>
        public bool EndisDirectoryExists(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// The three-argument variant of generateCmdShellFileByEtlPath: the directory and file name
        /// go as separate values instead of one path.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://sched.etl.dalvotra.com", ResponseNamespace="http://localhost/EtlRunner/services/IxController")]
        [return: System.Xml.Serialization.SoapElementAttribute("generateCmdShellFileReturn")]
        public string generateCmdShellFile(string directoryName, string etlFileName, string parameters) {
            // Directory, file name and parameters are sent in that order.
            object[] results = this.Invoke("generateCmdShellFile", new object[] {
                        directoryName,
                        etlFileName,
                        parameters});
            // Returns the string result from index 0.
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Asynchronous form of generateCmdShellFile.
        /// </summary>
        public System.IAsyncResult BegingenerateCmdShellFile(string directoryName, string etlFileName, string parameters, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("generateCmdShellFile", new object[] {
                        directoryName,
                        etlFileName,
                        parameters}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the generation and returns its string result.
        /// </summary>
        public string EndgenerateCmdShellFile(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Takes a single file name and returns a string. It shares the string-in, string-out shape
        /// of the other single-argument operations.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://sched.etl.dalvotra.com", ResponseNamespace="http://localhost/EtlRunner/services/IxController")]
        [return: System.Xml.Serialization.SoapElementAttribute("runEtlCmdFileReturn")]
        public string runEtlCmdFile(string etlCmdFileName) {
            // Only the command-file name is sent; the proxy adds nothing else to the request.
            object[] results = this.Invoke("runEtlCmdFile", new object[] {
                        etlCmdFileName});
            // The returned string is passed to the caller as is.
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Asynchronous form of runEtlCmdFile, so a long-running server call does not block the
        /// calling thread.
        /// </summary>
        public System.IAsyncResult BeginrunEtlCmdFile(string etlCmdFileName, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("runEtlCmdFile", new object[] {
                        etlCmdFileName}, callback, asyncState);
        }
        
        /// <summary>
        /// Blocks until the command-file call has finished and returns the server's string result.
        /// </summary>
        public string EndrunEtlCmdFile(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
    }
}
