<%@ Application Inherits="QRCodeStreamCS.Global" %>
