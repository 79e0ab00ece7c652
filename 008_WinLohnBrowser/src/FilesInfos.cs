using System;
using System.Collections.Generic;
using Brirelio.Elm.Transmitter;

namespace WinLohnBrowser
{
    /// <summary>
    /// One request file of the Request folder with what was read for it: the request, the first
    /// response, the status and result responses and a fault. RequestType is 1 for a salary
    /// declaration and 7 for a contract pre-check.
    /// </summary>
    public class FilesInfos
    {
        public int Status = 0;
        public string FileName = null;
        public DateTime FileDate;
        public int RequestType = 0;
        public DeclareSalaryRequest SalaryRequest = null;
        public SynchronizeContractRequest ContractRequest = null;
        public DeclareSalaryResponse SalaryResponse = null;
        public SynchronizeContractResponse ContractResponse = null;
        public List<StatusList> StatusResponseList = new List<StatusList>();
        public List<ResultList> ResultResponseList = new List<ResultList>();
        public FaultStateType FaultState = null;
        public SalaryDeclarationFaultType SalaryDeclarationFault = null;
    }

    /// <summary>
    /// One status response (receipt) of a request.
    /// </summary>
    public class StatusList
    {
        public GetStatusFromDeclareSalaryResponse SalaryStatusResponse = null;
        public GetStatusFromSynchronizeContractResponse ContractStatusResponse = null;
    }

    /// <summary>
    /// One result response of an institution, with the file it was read from.
    /// </summary>
    public class ResultList
    {
        public string ResponseFile = null;
        public GetResultFromDeclareSalaryResponse SalaryResultResponse = null;
        public GetResultFromSynchronizeContractResponse ContractResultResponse = null;
    }
}
