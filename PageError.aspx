<%@ Page Language="C#" %>
<html>
<head><meta charset="utf-8" /><title>Error</title></head>
<body>No tiene acceso a esta página o su sesión ha terminado. <a href="Default.aspx">Ingresar</a></body>
</html>
