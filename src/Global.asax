<%@ Application ClassName="Global" Inherits="ASP.global_asax" %>
