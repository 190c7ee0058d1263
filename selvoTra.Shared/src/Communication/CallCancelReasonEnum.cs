namespace selvoTra.Shared.Communication
{
    /// <summary>
    /// Values match SIP status codes: 200 answered elsewhere, 487 request terminated.
    /// </summary>
    public enum CallCancelReasonEnum
    {
        UNKNOWN = 0,                //Unbekannter Grund
        CALLCOMPLETED_ELSEWHERE   = 200,        //The called person already anwsered elsewhere (call completed elsewhere) - bedeutet am Terminal beantwortet            
        TIMEDOUT                = 487       //nicht beantwortet (timdeoout)            
    }
}
