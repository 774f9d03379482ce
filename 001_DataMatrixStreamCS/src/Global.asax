<%@ Application Inherits="DataMatrixStreamCS.Global" %>
