<html>
<body>
    <p><%= ViewData["UrlPart1"] %><%= ViewData["UrlPart2"] %></p>
</body>
</html>
