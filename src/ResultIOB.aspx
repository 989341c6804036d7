<%@ Page Language="C#" Inherits="PaymentGateway_ResultIOB" %>
<html>
<body>
    <form id="frmResultIOB" runat="server">
        <div id="divTransactionStatus" runat="server"></div>
    </form>
</body>
</html>
