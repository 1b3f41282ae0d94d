<%@ Page Language="C#" CodeFile="autocompletelistusingjquery.aspx.cs" Inherits="autocompletelistusingjquery" %>
<html>
<head>
<link rel="stylesheet" href="node_modules/jquery-ui/dist/themes/base/jquery-ui.min.css" />
<script src="node_modules/jquery/dist/jquery.min.js"></script>
<script src="node_modules/jquery-ui/dist/jquery-ui.min.js"></script>
</head>
<body>
<input id="name" />
<script>
var names = <%= listFilter %>
$("#name").autocomplete({ source: names });
</script>
</body>
</html>
