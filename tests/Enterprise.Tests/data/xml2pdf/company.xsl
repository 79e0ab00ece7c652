<?xml version="1.0" encoding="UTF-8"?>
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform" xmlns:fo="http://www.w3.org/1999/XSL/Format">
  <xsl:param name="title" select="'Staff list'"/>
  <xsl:template match="/company">
    <fo:root>
      <fo:layout-master-set>
        <fo:simple-page-master master-name="A4" page-height="29.7cm" page-width="21cm" margin="2cm">
          <fo:region-body/>
        </fo:simple-page-master>
      </fo:layout-master-set>
      <fo:page-sequence master-reference="A4">
        <fo:flow flow-name="xsl-region-body" font-family="Helvetica" font-size="11pt">
          <fo:block font-size="16pt" font-weight="bold" space-after="6mm"><xsl:value-of select="$title"/></fo:block>
          <fo:block space-after="4mm"><xsl:value-of select="@name"/>, <xsl:value-of select="@city"/></fo:block>
          <xsl:for-each select="person">
            <fo:block><xsl:value-of select="@name"/> (<xsl:value-of select="@ahv"/>): <xsl:value-of select="@salary"/></fo:block>
          </xsl:for-each>
        </fo:flow>
      </fo:page-sequence>
    </fo:root>
  </xsl:template>
</xsl:stylesheet>
