<?xml version="1.0" encoding="UTF-8"?>
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform" xmlns:fo="http://www.w3.org/1999/XSL/Format">
  <xsl:template match="person">
    <fo:block><xsl:value-of select="@name"/>: <xsl:value-of select="@salary"/></fo:block>
  </xsl:template>
</xsl:stylesheet>
