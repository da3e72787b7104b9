<html>
<body>
    <form method="post" action="<%= Url.Action("UrlShortner") %>">
        <input type="text" name="OrignalUrl" />
        <input type="submit" value="Shorten" />
    </form>
    <p><%= ViewData["UrlPart1"] %><%= ViewData["UrlPart2"] %></p>
</body>
</html>
