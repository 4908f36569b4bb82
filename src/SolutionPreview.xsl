<?xml version="1.0" encoding="utf-8"?>
<!-- The solution preview (ShowSolutionPreviewCommand): the fields of the SOLUTION table under their labels. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="html" encoding="utf-8"/>
  <xsl:template match="/">
    <html>
      <body>
        <xsl:for-each select="*/SOLUTION">
          <table>
            <tr><th>{SOLUTION.SUMMARY}</th><td><xsl:value-of select="SUMMARY"/></td></tr>
            <tr><th>{SOLUTION.DETAIL}</th><td><xsl:value-of select="DETAIL"/></td></tr>
            <tr><th>{SOLUTION.LASTUPDATED}</th><td><xsl:value-of select="LASTUPDATED"/></td></tr>
          </table>
        </xsl:for-each>
      </body>
    </html>
  </xsl:template>
</xsl:stylesheet>
